/*
 * Field handler that maps the value under the given key to a FacebookGender.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class GenderField : IFieldHandler
    {
        public FacebookGender gender { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            string genderStr = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;

            // Matching is exact and case-sensitive, so "Female", a missing key or any other text
            // all map to UNKNOWN.
            switch (genderStr)
            {
                case "female":
                    gender = FacebookGender.FEMALE;
                    break;
                case "male":
                    gender = FacebookGender.MALE;
                    break;
                default:
                    gender = FacebookGender.UNKNOWN;
                    break;
            }
        }
    }
}
