using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Jalnodor.Squash.Extensions;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// One row of the tournament leaderboard ("Tournament Screen/TournamentButton"): the rank, the
    /// player's avatar and name, the points, the icon of the tier the rank falls in and that tier's
    /// reward icon and amount, coloured for the local player or for an opponent.
    /// </summary>
    public class LeaderboardButton : ButtonControllerBase
    {
        [SerializeField] private TextMeshProUGUI _rankText;
        [SerializeField] private TextMeshProUGUI _pointsText;
        [SerializeField] private AvatarView _avatarView;
        [SerializeField] private Image _tierImage;
        [SerializeField] private Image _rewardImage;
        [SerializeField] private TextMeshProUGUI _rewardCountText;
        [SerializeField] private Image _circleImage;
        [SerializeField] private Image _outsideImage;
        [SerializeField] private GradientController _gradientController;

        /// <summary>
        /// rank is 1-based; leaderboardImage and rewardImage are BELTEZA resource names; the
        /// colours are "#RRGGBB" strings.
        /// </summary>
        public void SetupButtonText(LeaderboardEntryModel entry, int tier, int rank, string leaderboardImage, string rewardImage, string rewardCount, LeaderboardButtonColour colour)
        {
            _rankText.text = rank.ToString();
            _pointsText.text = entry.Points.ToString();
            _avatarView.SetPlayerIdentifier(entry.UserId);

            _tierImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(leaderboardImage);
            _rewardImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(rewardImage);
            _rewardCountText.text = rewardCount;

            _circleImage.color = ColorExtensions.StringToColor(colour.circleColour);
            _outsideImage.color = ColorExtensions.StringToColor(colour.outsideColour);
            _gradientController.colourOne = ColorExtensions.StringToColor(colour.startGradient);
            _gradientController.colourTwo = ColorExtensions.StringToColor(colour.endGradient);
        }
    }
}
