/// <summary>
/// Named by a MenuSysData field; nothing in these scripts reads it.
/// </summary>
public class GranRunStoreIcons
{
}
