/*
 * Category of style Highest that carries a percentDelta value alongside its named classes.
 */
using TinyJSON;
using UnityEngine;

namespace Jalnodor.Squash.Services.UserTypes
{
    public class UserTypeHighestCategory : UserTypeCategory
    {
        public float percentDelta;

        public override Style style
        {
            get { return Style.Highest; }
        }
    }
}
