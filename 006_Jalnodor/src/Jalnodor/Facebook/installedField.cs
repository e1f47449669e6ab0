/*
 * Field handler that reads the value under the given key as a bool.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class InstalledField : IFieldHandler
    {
        public bool installed { get; private set; }

        public void HandleResponse(ProxyObject jsonData, string jsonKey)
        {
            // Casts the JSON value directly to bool, so the key must hold a JSON boolean; a
            // missing key gives false.
            installed = jsonData.ContainsKey(jsonKey) ? (bool)jsonData[jsonKey] : false;
        }
    }
}
