/*
 * Holds one scene object per character costume plus Back; Deactivate switches the costumes off
 * together.
 */
using System;
using UnityEngine;

[Serializable]
public class GranRunCharacters
{
	public GameObject Back;
	public GameObject GranBanana;
	public GameObject GranDino;
	public GameObject GranGirl;
	public GameObject GranHippy;
	public GameObject GranNinja;
	public GameObject GranOriginal;
	public GameObject GranPanda;
	public GameObject GranPenguin;
	public GameObject GranWonder;
	public GameObject GranZombie;

	/// <summary>
	/// Turns off each costume object and all its children; Back is not touched, and an unassigned
	/// field throws and leaves the later ones active.
	/// </summary>
	public void Deactivate()
	{
		this.GranOriginal.SetActiveRecursively(false);
		this.GranWonder.SetActiveRecursively(false);
		this.GranZombie.SetActiveRecursively(false);
		this.GranHippy.SetActiveRecursively(false);
		this.GranBanana.SetActiveRecursively(false);
		this.GranDino.SetActiveRecursively(false);
		this.GranPenguin.SetActiveRecursively(false);
		this.GranPanda.SetActiveRecursively(false);
		this.GranGirl.SetActiveRecursively(false);
		this.GranNinja.SetActiveRecursively(false);
	}
}
