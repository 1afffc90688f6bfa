/*
 * Moves and animates a piece of scenery tied to one track cell. Awake finds the Animation. Start
 * plays the start clip, caches the transform and, for a moving object, places it for time 0. For a
 * moving object, each frame in which CurrentCell matches the player's cell, Update plays the
 * activate clip and repositions from GameData.PlayerTimer. A nonzero Rotation spins the object
 * about its local x axis at that many degrees per second.
 */
using UnityEngine;

public class GameSceneryObject : MonoBehaviour {

	public stCell CurrentCell;
	public bool IsMoving;
	public bool IsOnCrossroad;
	
	public string AnimationToPlayOnActivate = string.Empty;
	public string AnimationToPlayOnStart = string.Empty;
	
	public float OffsetMultiplier = 1.0f;
	public Vector3 PositionOffset = Vector3.zero;
	
	private Vector3 m_Position;
	private Transform m_Transform;
	
	public float Rotation;
	
	private Animation anim;
	
	void Awake()
	{
		// Falls back to the first Animation in the children; Play is later called on it whenever a
		// clip name is set, so such objects need one.
		this.anim = this.animation;
		
		if (this.anim == null)
		{
			this.anim = this.GetComponentInChildren<Animation>();
		}
	}

	// Use this for initialization
	void Start () 
	{
		if (AnimationToPlayOnStart != string.Empty)
		{
			this.anim.Play(AnimationToPlayOnStart);
		}
		
		m_Transform = transform;
		
		if (IsMoving == true)
		{
			UpdatePositionForTime(0.0f);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (IsMoving == true)
		{
			if (CurrentCell == GameData.PlayerCurrentCell)
			{
				if (AnimationToPlayOnActivate != string.Empty)
				{
					this.anim.Play(AnimationToPlayOnActivate);
				}
				
				UpdatePositionForTime(GameData.PlayerTimer);
			}
		}
		
		if (Rotation != 0.0f)
		{
			m_Transform.Rotate(Rotation * Time.deltaTime, 0, 0);
		}	
	}
	
	/// <summary>
	/// Offset = (1 - time) * CellSpacing - 3, times OffsetMultiplier: time 1 gives -3 and time 0
	/// gives CellSpacing - 3. On a crossroad the offset goes on the cross axis instead, and
	/// PositionOffset is added unscaled at the end.
	/// </summary>
	private void UpdatePositionForTime(float time)
	{
		m_Position = CurrentCell.CellPosition;
		
		//Assume current cell start position is at 3.0f
		float offset = (1.0f - time) * GameConstants.CellSpacing - 3.0f;
		offset *= OffsetMultiplier;
		
		if (IsOnCrossroad == false)
		{
			switch (CurrentCell.CellDirection)
			{
				case enCellDir.North:
					m_Position.z += offset;
					break;
				
				case enCellDir.East:
					m_Position.x += offset;
					break;
				
				case enCellDir.West:
					m_Position.x -= offset;
					break;
				
				case enCellDir.South:
					m_Position.z -= offset;
					break;
			}
		}
		else
		{
			switch (CurrentCell.CellDirection)
			{
				case enCellDir.North:
					m_Position.x += offset;
					break;
				
				case enCellDir.East:
					m_Position.z += offset;
					break;
				
				case enCellDir.West:
					m_Position.z -= offset;
					break;
				
				case enCellDir.South:
					m_Position.x -= offset;
					break;
			}
		}
		
		m_Transform.position = m_Position + PositionOffset;
	}
	
}
