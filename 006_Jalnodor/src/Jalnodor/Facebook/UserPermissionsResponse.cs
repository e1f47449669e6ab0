/*
 * Builds a map from permission name to status from the "data" array, skipping entries without a
 * permission name.
 */
using System;
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Facebook {
    public class UserPermissionsResponse : AbstractFacebookResponse {
        public IDictionary<string, PermissionStatus> permissions { get; private set; }

        public UserPermissionsResponse() {}

        public override void HandleResponse() {
            permissions = new Dictionary<string, PermissionStatus>();

            var pArray = (ProxyArray)jsonData["data"];
            for(int i = 0; i < pArray.Count; i++) {
                try {
                    var pObject = (ProxyObject)pArray[i];

                    if(pObject.ContainsKey("permission")) {
                        // The status text is parsed ignoring case; a repeated permission makes Add
                        // throw, so the first entry is kept.
                        permissions.Add((string)pObject["permission"], (PermissionStatus)Enum.Parse(typeof(PermissionStatus), (string)pObject["status"], true));
                    }
                }
                catch {

                }
            }
        }
    }
}
