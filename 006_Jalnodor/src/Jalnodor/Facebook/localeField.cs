/*
 * Field handler that stores the value under the given key as the locale text, or an empty string
 * when the key is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class LocaleField : IFieldHandler
    {
        public string locale { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            locale = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
