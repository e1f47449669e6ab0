/*
 * Reads the picture object under "data", taking the silhouette flag and URL, with false and empty
 * string when a key is absent.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Facebook {
    public class ProfilePictureResponse : AbstractFacebookResponse {
        public bool isSilhouette { get; private set; }
        public string pictureUrl { get; private set; }

        public ProfilePictureResponse() {}

        public override void HandleResponse() {
            try {
                var dict = jsonData["data"].Make<Dictionary<string, object>>();
                isSilhouette = dict.ContainsKey("is_silhouette") ? (bool)dict["is_silhouette"] : false;
                pictureUrl = dict.ContainsKey("url") ? dict["url"].ToString() : string.Empty;
            }
            catch {
                success = false;
            }
        }
    }
}
