/*
 * Holds the pair of user IDs, old and new, that is handed to the account-conflict view.
 */
namespace Jalnodor.Squash.Game
{
    public class ConflictDataModel
    {
        public string oldUserID = string.Empty;
        public string newUserID = string.Empty;

        public ConflictDataModel(string oldUserID, string newUserID)
        {
            this.oldUserID = oldUserID;
            this.newUserID = newUserID;
        }
    }
}
