/*
 * Field handler that stores the value under the given key as the id text, or an empty string when
 * the key is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class IdField : IFieldHandler
    {
        public string id { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            id = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
