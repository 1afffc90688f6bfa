/*
 * Attaches a cell value, a theme and a type to a GameObject.
 */
using System;
using UnityEngine;

public class CellProperties : MonoBehaviour
{	
		public stCell	Cell;
		public enCellTheme Theme;
		public enCellType Type;
}
