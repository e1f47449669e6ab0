/*
 * Field handler that stores the value under the given key as the name, or an empty string when the
 * key is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class NameField : IFieldHandler
    {
        public string name { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            name = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
