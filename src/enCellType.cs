/// <summary>
/// What a cell holds: pedestrians, a gap or obstacle to jump or duck, a corner or a ledge.
/// </summary>
public enum enCellType
{
    Normal,
    ChavBash,
    JumpGap,
    JumpObstacle,
    DuckJump,
    DuckObstacle,
    CornerLeft,
    CornerRight,
    LedgeLeft,
    LedgeRight
}
