/*
 * Turns a user query reply into field handler objects: each top-level key with a registered
 * handler gets a fresh handler that parses its own part of the data, and callers then fetch a
 * handler by its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinyJSON;

namespace Jalnodor.Facebook {
    public class UserAPIResponse : AbstractFacebookResponse {
        private IList<IFieldHandler> _fieldData;

        public UserAPIResponse() {}

        public override void HandleResponse() {
            _fieldData = new List<IFieldHandler>();

            // The top-level keys are used as field names; the values are only needed as strings
            // here so the keys can be listed.
            var fields = ((Variant)jsonData).Make<Dictionary<string, string>>().Keys.ToArray();

            foreach(var field in fields) {
                if(GraphAPIFields.ContainsFieldHandler(field)) {
                    var handler = Activator.CreateInstance(GraphAPIFields.GetFieldHandler(field)) as IFieldHandler;
                    handler.HandleResponse(jsonData, field);
                    _fieldData.Add(handler);
                }
            }
        }

        public TObject GetFieldData<TObject>() where TObject : IFieldHandler {
            if(_fieldData != null && _fieldData.Count > 0) {
                for(var index = 0; index < _fieldData.Count; index++) {
                    // Exact type match only, so a subclass of TObject is not returned.
                    if(typeof(TObject) == _fieldData[index].GetType()) {
                        return (TObject)_fieldData[index];
                    }
                }
            }

            // Null for reference types when HandleResponse has not run or no handler of that type
            // exists.
            return default(TObject);
        }
    }
}
