/*
 * Stacks sub-view objects under subViewsRoot and tracks them in subViews. CreateSubView loads a
 * prefab from Resources, parents the new instance through AddView, records it, and names it after
 * the prefab plus its index. SaveChildViewHeights must run before GetHeight returns anything but
 * 0.
 */
using System;
using System.Collections.Generic;
using Jalnodor.Squash.Services.ViewManager;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Services.CompositeView
{
	public class CompositeView : SquashView
	{
		public GameObject subViewsRoot;
		public List<SubViewDesc> subViews;
		
		public GameObject CreateSubView(string prefabPath)
		{
			SubViewDesc svdesc = new SubViewDesc();
			GameObject prefab = Resources.Load(prefabPath) as GameObject;
			svdesc.obj = UnityEngine.Object.Instantiate(prefab);
			AddView(svdesc.obj);
			
			subViews.Add(svdesc);
			
			svdesc.obj.name = prefab.name;
			// The count is read after the add, so the third sub-view made from prefab "Row" is
			// named "Row_2".
			svdesc.obj.name += "_" + (subViews.Count-1);
			return svdesc.obj;
		}
		
		public void AddView(GameObject obj)
		{
			obj.transform.SetParent(subViewsRoot.transform);
			
			RectTransform rt = obj.GetComponent<RectTransform>();
			
			rt.localScale = Vector3.one;
			
			if(obj.GetComponent<LayoutElement>() == null)
			{
				LayoutElement layout = obj.AddComponent<LayoutElement>();
				
				layout.preferredHeight = rt.GetHeight();
			}
		}
		
		public void SaveChildViewHeights()
		{
			for(int i=0;i<subViews.Count;i++)
			{
				subViews[i].height = (subViews[i].obj.transform as RectTransform).rect.height;
			}
		}
		
		public float GetHeight(string name)
		{
			for(int i=0;i<subViews.Count;i++)
			{
				// The first case-insensitive substring match wins, so a search for "Row_1" also
				// matches "Row_10".
				if(subViews[i].obj.name.IndexOf(name,StringComparison.OrdinalIgnoreCase) != -1)
				{
					return subViews[i].height;
				}
			}
			return 0;
		}
	}
}
