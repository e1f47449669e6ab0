using System.Collections.Generic;
using UnityEngine;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Services.UserTypes
{
/// <summary>
/// Startup command that waits until the user-type manager reports the player's types before it
/// completes.
/// </summary>
public class DetermineUserTypesCommand : Command
{

    public override void Execute(object param)
	{
        // Always true, so the determine path below always runs.
        bool hasConnection = true;

        if (hasConnection == true) {
            // Delay is called before listening and starting, so the command stays open until the
            // callback calls Complete.
            Delay();

			// The listener is added before BeginDeterminingType, so a result raised during that
			// call is not missed.
			AppHub.userTypeManager.OnUserTypeDetermined.Reset();
			AppHub.userTypeManager.OnUserTypeDetermined.AddListener(UserTypeDetermined, true);
			AppHub.userTypeManager.BeginDeterminingType(hasConnection);
        }
	}

    void UserTypeDetermined ()
    {
        string types = string.Empty;
        List<string> names = new List<string>();
        // Each type entry must have a "name" key, or the indexer throws before Complete runs. The
        // joined string, e.g. "a, b", is not used after this; the names go on to the manifest
        // requests (and the analytics events) as its user types.
        foreach (Dictionary<string, string> type in AppHub.userTypeManager.userTypes) {
            if (types != string.Empty) {
                types += ", ";
            }
            types += type["name"];
            names.Add(type["name"]);
        }
        Jalnodor.Libraries.Magic.Manifest.Instance.userTypes = names;

		// The listener is removed before Complete, so a later determination does not complete this
		// command a second time.
		AppHub.userTypeManager.OnUserTypeDetermined.RemoveListener(UserTypeDetermined);
        Complete();
    }
}
}
