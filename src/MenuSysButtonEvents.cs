/*
 * Derives from MenuSysData and adds no members, inheriting every field.
 */
using UnityEngine;

public class MenuSysButtonEvents : MenuSysData
{
	
}
