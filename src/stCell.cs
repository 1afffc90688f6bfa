using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One level tile as the level code lays it out: where it is, which way it runs, what kind it is
/// and the coins placed on it.
/// </summary>
[Serializable]
public class stCell
{
    public Vector3 CellPosition;
    public enCellDir CellDirection;
    public enCellType CellType;
    public List<Coin> m_Coins = new List<Coin>();

    public bool IsCorner()
    {
        return CellType == enCellType.CornerLeft || CellType == enCellType.CornerRight;
    }
}
