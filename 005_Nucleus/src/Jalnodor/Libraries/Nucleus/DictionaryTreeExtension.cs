using System.Collections.Generic;


namespace Jalnodor.Libraries.Nucleus
{
    /// <summary>
    /// Static class that provides extended functionality for <see cref="Dictionary{TKey, TValue}"/> objects
    /// </summary>
    public static class DictionaryTreeExtension
    {
        /// <summary>
        /// Traverses a dictionary tree following the keys listed until the last keys. Returns the value associated with the last keys, otherwise returns the default value given
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="obj"></param>
        /// <param name="defaultValue"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static V GetValueForKeys<K, V>(this Dictionary<K, V> obj, V defaultValue, params K[] keys)
        {
            // Every level of the tree is expected to be a Dictionary<K,V> stored as a value, which
            // in practice means V is object or a base type.
            var currentDictionary = obj;
            var value = defaultValue;

            // A null or empty key list returns defaultValue without reading obj.
            if (keys != null)
            {
                for (int i = 0; i < keys.Length; ++i)
                {
                    var key = keys[i];

                    // If it doesnt have key, give up...
                    if (!currentDictionary.ContainsKey(key))
                    {
                        // A missing key at any depth returns defaultValue; a null key throws from
                        // ContainsKey.
                        break;
                    }

                    // If its the last key...
                    if (i == keys.Length - 1)
                    {
                        value = currentDictionary[key];
                    }
                    // If its not ... attempt to cast to next node...
                    else
                    {
                        var nextDictionary = currentDictionary[key] as Dictionary<K, V>;

                        if (nextDictionary == null)
                        {
                            // A middle value that is not a nested dictionary stops the walk and
                            // returns defaultValue.
                            break;
                        }
                        else
                        {
                            currentDictionary = nextDictionary;
                        }
                    }
                }
            }

            return value;
        }
    }
}
