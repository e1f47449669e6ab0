/*
 * Field handler that stores the value under the given key as text, or an empty string when the key
 * is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class EmailField : IFieldHandler
    {
        public string email { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            email = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
