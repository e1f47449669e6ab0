using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// The reward icon at the end of one personal-goal tier. PersonalGoalsView swaps its image
    /// between the tier's inactive, active and rewarded icons.
    /// </summary>
    public class PersonalGoalRewardView : MonoBehaviour
    {
        [SerializeField] private Image _rewardImage;

        /// <summary>
        /// imageName is a BELTEZA resource name, "Catalog_Key"; it is looked up in Resources first,
        /// then in the downloaded asset bundles.
        /// </summary>
        public void SetImage(string imageName)
        {
            _rewardImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(imageName);
        }
    }
}
