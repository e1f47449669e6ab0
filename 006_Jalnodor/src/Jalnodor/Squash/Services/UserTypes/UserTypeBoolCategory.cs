/*
 * Category of style Bool that also holds an action string.
 */
namespace Jalnodor.Squash.Services.UserTypes
{
    public class UserTypeBoolCategory : UserTypeCategory
    {
        public string action;

        public override Style style
        {
            get { return Style.Bool; }
        }
    }
}
