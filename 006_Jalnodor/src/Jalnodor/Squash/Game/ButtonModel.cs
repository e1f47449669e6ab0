using Jalnodor.EventSystem;
using TinyJSON;
using UnityEngine;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// This holds the information needed to populate 
    /// the buttons in the main menu, matches and power ups view
    /// </summary>
    //-------------------------------------------------------------------
    public class ButtonModel
    {

        /// <summary> buttons must have a prefab </summary>
        public string buttonPrefab = string.Empty;

        /// <summary> start color for the GradientImage component </summary>
        public string startColour = string.Empty;

        /// <summary> end color for the GradientImage component </summary>
        public string endColour = string.Empty;

        /// <summary> sprite used for the middle icon of a button </summary>
        public string mainIcon = string.Empty;

        /// <summary> title of a match or button </summary>
        public string title = string.Empty;

        /// <summary> used to match the title color in the actual match if the player presses a button </summary>
        public string titlePostfix = string.Empty;

        /// <summary> colour of the right arrow </summary>
        public string rightArrowColour = string.Empty;

        /// <summary> determines if the button should show a sale banner </summary>
        public bool showSaleBanner;

        /// <summary> the actual string used in the sale banner </summary>
        public string saleBanner = string.Empty;

        public string saleBannerText = string.Empty;

        /// <summary> determines if the button should show a cost for joining the match</summary>
        public bool showCostText;

        public bool showSaleCost;

        /// <summary> the icon for the non discounted cost </summary>
        public string costIcon = string.Empty;

        /// <summary> the un-discounted cost </summary>
        public ItemInfo costValue = new ItemInfo();

        /// <summary> icon for the discounted cost </summary>
        public string saleCostIcon = string.Empty;

        /// <summary> the discounted cost </summary>
        public ItemInfo saleCostValue = new ItemInfo(); 

        /// <summary> determines if the game should show a timer for the crackle game</summary>
        public bool showTimer;

        /// <summary> lock icon used in the LockView </summary>
        public string lockIcon = string.Empty;

        /// <summary> lock data used in the LockView </summary>
        public LockModel lockButton = new LockModel();

        /// <summary> determines if the button should show a reward for winning the game</summary>
        public bool showReward;

        /// <summary> the colour of the string for the reward </summary>
        public string rewardColour = string.Empty;

        /// <summary> some matches have strings like 'top prize:' -- this value will be those charactars places before the reward icon and value </summary>
        public string rewardPrefixString = string.Empty; 

        /// <summary> the actual reward value info for the game </summary>
        public ItemInfo rewardValue = new ItemInfo();

        /// <summary> the sprite for the reward </summary>
        public string rewardIcon = string.Empty;

        /// <summary> an action the button should perform -- setup in the ActionConstructor.cs and used in the ButtonClickActionCommand.cs </summary>
        public ActionData buttonAction;

        /// <summary> used in some cases like send to friends for localization</summary>
        public string userId = string.Empty;

        public string buttonType = string.Empty;
        public string timerPrefixString;
        public string setupCommand;

        //------------------------------------------------------------
        public ButtonModel()
        {
           
        }

        //------------------------------------------------------------
        //checks if the sale cost is set and returns it otherwise returns cost
        public ItemInfo GetCostInfo()
        {
            // A positive sale quantity takes priority; otherwise the regular cost is returned.
            ItemInfo info = saleCostValue.quantity > 0 ? saleCostValue : costValue;
            return info;
        }

        //------------------------------------------------------------
        public LockState GetButtonState()
        {
            return lockButton.GetLockState();
        }

        //------------------------------------------------------------
        // A member-wise copy: the lock data, cost, reward and action objects stay shared with
        // this one, so a caller that changes one of them on the copy assigns a new one.
        public T Copy<T>() where T : ButtonModel
        {
            return (T)MemberwiseClone();
        }
    }
}
