/*
 * Holds one category header in the results list: the title, description and letters labels, plus
 * the answer container and top background that GameResultsContentBlock sizes around its answers.
 */
using UnityEngine;
using TMPro;

namespace Jalnodor.Squash.Game
{
    public class GameResultsCategoryElement : MonoBehaviour
    {
        public GameObject answerContentObject;
        public RectTransform topBG;

        [SerializeField]
        TextMeshProUGUI categoryTitle;
        [SerializeField]
        TextMeshProUGUI categoryDescription;
        [SerializeField]
        TextMeshProUGUI lettersLabel;

        public void SetCategoryInformation(string title, string description, string letters)
        {
            categoryTitle.text = title;
            categoryDescription.text = description;
            lettersLabel.text = letters;
        }
    }
}
