/*
 * Turns a friends-list Graph response into a map from friend id to field handler objects. A
 * handler is created for each returned key that has a registered type in GraphAPIFields. Callers
 * then read a friend's data by asking for a handler type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class FriendsAPIResponse : AbstractFacebookResponse
    {
        /// <summary>
        /// Keyed by friend id; each list holds one handler per recognized key, in the order the
        /// keys were returned.
        /// </summary>
        private IDictionary<string, IList<IFieldHandler>> _friends;

        public override void HandleResponse()
        {
            _friends = new Dictionary<string, IList<IFieldHandler>>();
            ProxyArray fullList = (ProxyArray)jsonData["data"];

            for (int friendIndex = 0; friendIndex < fullList.Count; friendIndex++)
            {
                ProxyObject friendData = (ProxyObject)fullList[friendIndex];
                string friendId = (string)friendData["id"];
                List<IFieldHandler> friendFields = new List<IFieldHandler>();
                // Only the keys are listed here; the handlers then read the original entry.
                string[] graphAPIFields = friendData.Keys.ToArray();

                foreach (string field in graphAPIFields)
                {
                    if (GraphAPIFields.ContainsFieldHandler(field))
                    {
                        // A new handler instance is created for each friend and field, so no
                        // handler state is shared between friends.
                        IFieldHandler parser = Activator.CreateInstance(GraphAPIFields.GetFieldHandler(field)) as IFieldHandler;
                        parser.HandleResponse(friendData, field);
                        friendFields.Add(parser);
                    }
                }

                // Dictionary.Add throws if the same friend id appears twice.
                _friends.Add(friendId, friendFields);
            }
        }

        /// <summary>
        /// Matches on the exact runtime type, so a subclass of TObject is not found. Returns
        /// default (null for class handlers) when the friend or the field is absent, for example
        /// when email was not requested.
        /// </summary>
        public TObject GetFriendFieldData<TObject>(string friendId) where TObject : IFieldHandler
        {
            if (_friends != null && _friends.Count > 0 && _friends.ContainsKey(friendId))
            {
                for (int index = 0; index < _friends[friendId].Count; index++)
                {
                    if (typeof(TObject) == _friends[friendId][index].GetType())
                    {
                        return (TObject)_friends[friendId][index];
                    }
                }
            }

            return default(TObject);
        }

        /// <summary>
        /// Returns an empty array, never null, before parsing or when the friend list is empty.
        /// </summary>
        public string[] GetFriendIds()
        {
            if (_friends != null && _friends.Count > 0)
            {
                return _friends.Keys.ToArray();
            }

            return new string[0];
        }
    }
}
