/*
 * Navigates to the view named by the "viewKey" entry of the action body.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;


namespace Jalnodor.Squash.Game
{
	public class NavigationActionCommand : Command
	{
		private static string _viewKey = "viewKey";
		
		public NavigationActionCommand() { }
		public override void Execute (object param)
		{
			Dictionary<string, object> data = param as Dictionary<string, object>;
			if (data.ContainsKey(_viewKey))
			{
				string viewToGo = data[_viewKey] as string;
				if(!String.IsNullOrEmpty(viewToGo))
				{
					// Submenu names from the manifest are pushed onto MenuView.menuStack and shown
					// through another MainMenu. Any other name must match a View enum member, or
					// Enum.Parse throws.
					if(Squash.Configurations.SquashManifest.Instance.menuDictionary.ContainsKey(viewToGo) && Squash.Configurations.SquashManifest.Instance.menuDictionary[viewToGo].isSubmenu)
					{
						MenuView.menuStack.Push(viewToGo);
						AppHub.viewManager.AddViewNonUnique(View.MainMenu, null);
					}
					else
					{
						View view = (View)Enum.Parse(typeof(View), viewToGo);
						AppHub.viewManager.AddView(view);
					}
				}
			}
		}
	}
}
