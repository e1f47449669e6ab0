/*
 * Field handler that stores the value under the given key as the first name, or an empty string
 * when the key is absent.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class FirstNameField : IFieldHandler
    {
        public string firstName { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            firstName = jsonData.ContainsKey(jsonKey) ? jsonData[jsonKey].ToString() : string.Empty;
        }
    }
}
