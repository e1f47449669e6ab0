/*
 * Field handler that stores the value under the given key as the last name, or an empty string
 * when the key is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class LastNameField : IFieldHandler
    {
        public string lastName { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            lastName = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
