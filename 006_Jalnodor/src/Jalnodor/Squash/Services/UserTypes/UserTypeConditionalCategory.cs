/*
 * Category of style Conditional that adds an action string to the base registry.
 */
namespace Jalnodor.Squash.Services.UserTypes
{
    public class UserTypeConditionalCategory : UserTypeCategory
    {
        public string action;

        public override Style style
        {
            get { return Style.Conditional; }
        }
    }
}
