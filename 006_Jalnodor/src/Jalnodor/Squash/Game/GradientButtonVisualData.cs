/*
 * Holds the two end colours of a gradient button. The hex strings are the JSON form; the Color
 * fields are excluded from TinyJSON and rebuilt from the strings after each decode. The
 * ProxyObject constructor instead fills the Color fields directly from "startColour" and
 * "endColour" keys.
 */
using TinyJSON;
using UnityEngine;

using Jalnodor.Squash.Extensions;

namespace Jalnodor.Squash.Game
{
	public class GradientButtonVisualData
	{
        #region Public Properties
        [ExcludeAttribute]
        public Color startColour = ColorExtensions.StringToColor( "#FF99CC" );

        [ExcludeAttribute]
        public Color endColour = ColorExtensions.StringToColor( "#FF0066" );

        public string startColourString = "#FF99CC";

        public string endColourString = "#FF0066";
		#endregion

        #region Constructor
        public GradientButtonVisualData()
        {
        }

        /// <summary>
        /// Only the Color fields are set here; the string fields keep their "#FF99CC" and "#FF0066"
        /// defaults.
        /// </summary>
        public GradientButtonVisualData( ProxyObject po )
        {
            if( po.ContainsKey( "startColour" ) )
            {
                startColour = ColorExtensions.StringToColor( (string)po[ "startColour" ] );
            }

            if( po.ContainsKey( "endColour" ) )
            {
                endColour = ColorExtensions.StringToColor( (string)po[ "endColour" ] );
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// TinyJSON calls this after decoding into the object, so the excluded Color fields match
        /// the loaded strings. Without it they would keep the default colours whatever the strings
        /// say.
        /// </summary>
        [AfterDecode]
		private void OnLoadComplete()
		{
            startColour = ColorExtensions.StringToColor( startColourString );
            endColour = ColorExtensions.StringToColor( endColourString );
		}
		#endregion
	}
}
