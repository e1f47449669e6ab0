/*
 * Abstract base for user type categories: each subclass reports a fixed Style and keeps classes by
 * name.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Services.UserTypes
{
    public abstract class UserTypeCategory
    {
        public enum Style
        {
            Highest = 0,
            Conditional,
            Bool,
            UNKNOWN
        }

        protected Dictionary<string, UserTypeClass> _classes = new Dictionary<string, UserTypeClass>();
        public Dictionary<string, UserTypeClass> classes { get { return this._classes; } }

        public abstract Style style { get; }


        /// <summary>
        /// A name already present is ignored, so the first class added under a name is kept.
        /// </summary>
        public void AddClass(string name, UserTypeClass classToAdd)
        {
            if (this._classes.ContainsKey(name))
            {
                return;
            }

            this._classes.Add(name, classToAdd);
        }
    }

}
