/// <summary>
/// The compass direction a cell runs in.
/// </summary>
public enum enCellDir
{
    North,
    East,
    South,
    West
}
