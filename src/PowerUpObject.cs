/*
 * Pairs a power-up's scene mesh with its type; the constructor sets both.
 */
using UnityEngine;

public class PowerUpObject
{
	public GameObject mesh;
	public PowerUpType type;

	public PowerUpObject(GameObject _mesh, PowerUpType _type)
	{
		this.mesh = _mesh;
		this.type = _type;
	}
}
