/*
 * Holds a category list: its ids, title, button colours and the categories it contains. The
 * ProxyObject constructor copies only the keys present in the parsed JSON, decodes each category
 * through TinyJSON and each colour entry through GradientButtonVisualData, and getCategoryData
 * then looks categories up by id.
 */
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Configurations;
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Squash.Game
{
    //-------------------------------------------------------------------------
    public class CategoryData
    {
        /// <summary>
        /// Initializers give a category one required answer and empty text unless decoding sets
        /// those fields.
        /// </summary>
        public int answerRequiredCount = 1;
        public string questionID = string.Empty;
        public string title = string.Empty;
        public string description = string.Empty;
        public string letterRanges = string.Empty;
        public List<string> powerupAnswers = new List<string>();

    }
    
    //-------------------------------------------------------------------------
    public class CategoryListDetails
    {
        public string listID = string.Empty;
        public string title = string.Empty;
        public string letterListID = string.Empty;
        public List<GradientButtonVisualData> colourList;
        public List<CategoryData> categories;
        //-------------------------------------------------------------------------
        public CategoryListDetails() 
        {
            
        }

        //-------------------------------------------------------------------------
        public CategoryListDetails(ProxyObject jsonMatchData)
        {
            // Missing keys leave the string fields at their empty defaults rather than null.
            if (jsonMatchData.ContainsKey("listID"))
            {
                listID = (string)jsonMatchData["listID"];
            }
            if (jsonMatchData.ContainsKey("title"))
            {
                title = (string)jsonMatchData["title"];
            }

            if (jsonMatchData.ContainsKey("letterListID"))
            {
                letterListID = (string)jsonMatchData["letterListID"];
            }
            // Both lists are created even when their key is absent, so after this constructor
            // categories and colourList are empty, never null.
            categories = new List<CategoryData>();
            if (jsonMatchData.ContainsKey("categories"))
            {
                ProxyArray jsonCategories = jsonMatchData["categories"] as ProxyArray;

                foreach (ProxyObject categoryData in jsonCategories)
                {
                    CategoryData newData = new CategoryData();
                    // MakeInto fills newData from the JSON node through its out parameter,
                    // replacing the instance created on the line above.
                    JSON.MakeInto(categoryData, out newData);
                    categories.Add(newData);
                }
            }
            colourList = new List<GradientButtonVisualData>();
            if (jsonMatchData.ContainsKey("colourList"))
            {
                ProxyArray jsonColours = jsonMatchData["colourList"] as ProxyArray;

                foreach (ProxyObject colourData in jsonColours)
                {
                    GradientButtonVisualData newData = new GradientButtonVisualData(colourData);
                    colourList.Add(newData);
                }
            }
        }
        //-------------------------------------------------------------------------
        public CategoryData getCategoryData(string categoryID)
        {
            // Linear search returning the first category whose questionID equals the id exactly,
            // or null if none does; categories must be set, which the parameterless constructor
            // does not do.
            foreach (CategoryData category in categories)
            {
                if (category.questionID == categoryID)
                {
                    return category;
                }
            }
            return null;
        }
    }
}
