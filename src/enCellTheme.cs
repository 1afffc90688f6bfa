/// <summary>
/// The look of the level's cells.
/// </summary>
public enum enCellTheme
{
    NewYork
}
