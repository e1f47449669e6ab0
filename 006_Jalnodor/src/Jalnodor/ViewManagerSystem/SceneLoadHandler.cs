/*
 * Relays Unity's OnLevelWasLoaded message as an event carrying the loaded scene's name; nothing
 * happens when no handler is subscribed.
 */
using UnityEngine;

namespace Jalnodor.ViewManagerSystem
{
	public class SceneLoadHandler : MonoBehaviour {
		
		public delegate void SceneLoadCompleteHandler(string sceneName);
		public event SceneLoadCompleteHandler sceneLoadComplete;

		void OnLevelWasLoaded(int level)
		{
			if ( sceneLoadComplete != null )
			{
				sceneLoadComplete(Application.loadedLevelName);
			}
		}
	
	}

}
