/// <summary>
/// Ten serializable operations valued 0 to 9; the @ prefix only marks a verbatim identifier, so the
/// member is named add.
/// </summary>
[System.Serializable]
public enum image_output_enum
{
    @add,
    subtract,
    change,
    multiply,
    divide,
    difference,
    average,
    max,
    min,
    content
}
