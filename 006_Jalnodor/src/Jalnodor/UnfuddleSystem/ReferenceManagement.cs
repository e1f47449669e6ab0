using System;
using System.Collections.Generic;

namespace Jalnodor.UnfuddleSystem
{
    /// <summary>
    /// Data structure which holds all the pertinent information required to identify the reference type and instance of an object. 
    /// </summary>
    public class TypeIdentifier
    {
        private Type _type;
        private int _typeID;

        public TypeIdentifier(Type type, int typeID)
        {
            _type = type;
            _typeID = typeID;
        }

        private TypeIdentifier() { }

        /// <summary>
        /// Returns the type information of the object.
        /// </summary>
        public Type type { get { return _type; } }

        /// <summary>
        /// Returns the unique ID of the object among objects of the same type.
        /// </summary>
        public int typeID { get { return _typeID; } }
    }

    /// <summary>
    /// Handles incrementing counting for a specific Type of object. Has the ability to track a WeakReference of the object that matches it's type information. Stores that association and returns it as a TypeIdentifier object.
    /// </summary>
    public class TypeIdentifierHandler
    {
        /// <summary>
        /// The list keeps the scan order for finding an object and the dictionary holds its ID, and
        /// both must change together.
        /// </summary>
        private List<WeakReference> _trackedRefs;
        private Dictionary<WeakReference, TypeIdentifier> _refToId;

        private int typeCounter;

        public TypeIdentifierHandler()
        {
            _trackedRefs = new List<WeakReference>();
            _refToId = new Dictionary<WeakReference, TypeIdentifier>();
            typeCounter = 0;
        }
        
        /// <summary>
        /// Dead references are removed while scanning, and the index steps back because removal
        /// shifts the list down.
        /// </summary>
        public TypeIdentifier ObtainReferenceID(object objRef)
        {
            for(int i = 0; i < _trackedRefs.Count; ++i)
            {
                if (_trackedRefs[i].IsAlive)
                {
                    // Matches by reference equality on the target, not by Equals.
                    if (_trackedRefs[i].Target == objRef)
                        return ObtainReferenceID(_trackedRefs[i]);
                }
                else
                {
                    ClearReference(_trackedRefs[i]);
                    --i;
                }
            }

            return ObtainReferenceID(new WeakReference(objRef));
        }

        /// <summary>
        /// IDs count up from 1 per handler, which is per type, and are never reused, even after
        /// clearing.
        /// </summary>
        public TypeIdentifier ObtainReferenceID(WeakReference weakRef)
        {
            if (_refToId.ContainsKey(weakRef))
                return _refToId[weakRef];
            
            if(weakRef.IsAlive)
            {
                typeCounter++;
                Type type = weakRef.Target.GetType();
                TypeIdentifier typeInfo = new TypeIdentifier(type, typeCounter);

                _trackedRefs.Add(weakRef);
                _refToId.Add(weakRef, typeInfo);

                return typeInfo;
            }

            // Returns null when the target has already been collected.
            return null;
        }

        public bool ClearReference(WeakReference reference)
        {
            if(_refToId.ContainsKey(reference))
            {
                _trackedRefs.Remove(reference);
                _refToId.Remove(reference);

                return true;
            }
            return false;
        }
    }
}
