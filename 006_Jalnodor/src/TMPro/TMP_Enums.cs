/*
 * Small TextMesh Pro enums for element types, tags, units, masking and caret position.
 */
namespace TMPro
{
    public enum TMP_TextElementType { Character, Sprite }

    public enum Compute_DistanceTransform_EventTypes { Processing, Completed }

    /// <summary>
    /// StringValue is 2, but ColorValue is set to 4, so 3 is left unused.
    /// </summary>
    public enum TagType { None, NumericalValue, StringValue, ColorValue = 4 }

    public enum TagUnits { Pixels, FontUnits, Percentage }

    public enum MaskingOffsetMode { Percentage, Pixel }

    public enum MaskingTypes { MaskOff = 0, MaskHard = 1, MaskSoft = 2 }

    public enum CaretPosition { None, Left, Right }
}
