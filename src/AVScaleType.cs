/// <summary>
/// Which screen multiplier scales a control: the width's, the height's, or each axis its own.
/// </summary>
public enum AVScaleType
{
    Width,
    Height,
    Both
}
