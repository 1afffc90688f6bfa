/*
 * Runs the pedestrians that stand in a cell's path, and the pool that recycles them.
 * ChavManager.AddChav reuses an inactive Chav or builds a new one from a random prefab, then calls
 * OnStart to place it in one of several rows. ChavManager.OnUpdate calls OnUpdate on each active
 * Chav once per frame with a shared delta time. A Chav walks until its public Smashed flag is set;
 * it then flies forward, shrinks, clears ChavActive and recycles its shadow. On the manager's next
 * update it is moved to InactiveChavs and its object is deactivated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Chav : MonoBehaviour
{
    public enCellDir Direction;
    public GameObject ShadowPrefab;

    const float SmashSpeed = 7.0f;
    const float InitialSmashYSpeed = 2f;
    const float SmashYGravity = 2.0f;
    const float Speed = 1.0f;

    Vector3 _Position;
    Transform _Transform;
    public int index;
	
    public bool ChavActive;
    public bool Smashed;
    float m_SmashScale = 1.0f;
    private float m_SmashTime;
    Vector3 m_CurrentScale = Vector3.zero;
	
    /// <summary>
    /// Sideways drift applied each frame while smashed, drawn once per spawn in -0.001..0.001; it
    /// is added without scaling by delta time.
    /// </summary>
    float RandomSmashDirection;
	
    float SmashYSpeed;

    /// <summary>
    /// The shadow is a separate pooled object, kept under the pedestrian during OnUpdate and
    /// returned to the pool once the pedestrian deactivates.
    /// </summary>
    GameObject m_ShadowObject;
    Transform m_ShadowTransform;
	
	void Awake()
	{
		// Cached because OnStart and the update methods write the transform every frame; Awake
		// runs inside AddComponent, before the manager calls OnStart.
		_Transform = gameObject.transform;
	}

    public void OnStart( Vector3 position, enCellDir dir, int index )
    {
        float rand = UnityEngine.Random.Range( -0.2f, 0.2f );
        // Row offset along the walking axis: index 0..4 gives -3, -1.8, -0.6, 0.6 and 1.8, while
        // rand adds up to 0.2 of sideways jitter on the other axis.
        float offset = -3.0f + ( 1.2f * index );

        switch( dir )
        {
            case enCellDir.North: _Transform.rotation = Quaternion.Euler( 0, 0, 0 ); position += new Vector3( rand, 0, offset ); break;
            case enCellDir.East: _Transform.rotation = Quaternion.Euler( 0, 90, 0 ); position += new Vector3( offset, 0, rand ); break;
            case enCellDir.West: _Transform.rotation = Quaternion.Euler( 0, 270, 0 ); position += new Vector3( offset, 0, rand ); break;
            case enCellDir.South: _Transform.rotation = Quaternion.Euler( 0, 180, 0 ); position += new Vector3( rand, 0, offset ); break;
        }

        _Transform.localScale = new Vector3( 1, 1, 1 );
        RandomSmashDirection = UnityEngine.Random.Range( -0.001f, 0.001f );
        Smashed = false;
        Direction = dir;
        Position = position;
        SmashYSpeed = InitialSmashYSpeed;

        // The run clip is optional: without a legacy Animation component or a clip named run, the
        // pedestrian is placed but not animated.
        if( animation != null && animation.GetClip( "run" ) != null )
        {
            animation["run"].speed = 1.25f;
            animation.Play( "run" );
        }

        // Created far off-screen so it is not seen at the origin before the first
        // SetShadowAtChavPosition call.
        m_ShadowObject = PoolingManager.Create( ShadowPrefab, new Vector3( -10000.0f, -10000.0f, -10000.0f ), Quaternion.identity );
        m_ShadowTransform = m_ShadowObject.transform;

        GameData.ChavsSpawned++;
        ChavActive = true;
        // Resets the smash state so that a pedestrian reused from InactiveChavs starts at full
        // size and can shrink again.
        m_SmashScale = 1.0f;
        m_SmashTime = 0.0f;
        m_CurrentScale = Vector3.zero;
    }

    public void OnUpdate(ref float dt)
    {
        if (!this.Smashed)
        {
            UpdateWalkingPosition(ref dt);
        }
        else
        {
            UpdateSmashedPosition(ref dt);
            UpdateSmashedSize(ref dt);
            SetInactiveAfterSmash();
        }

        if( ChavActive )
        {
            SetShadowAtChavPosition();
        }
    }

    private void SetInactiveAfterSmash()
    {
        // Scale is Lerp(1, 0, m_SmashTime), so it reaches 0.1 after 0.9 seconds of smash time.
        // From then on the manager stops updating the pedestrian and pools it.
        if( m_SmashScale <= 0.1f )
        {
            ChavActive = false;
            SetShadowOffscreen();
        }
    }
    
    public void SetObjectInactive()
    {
        // Deactivates the whole hierarchy; AddChav reactivates it the same way before reuse.
        gameObject.SetActiveRecursively( false );
    }

    public void SetShadowAtChavPosition()
    {
        // Places the shadow at the pedestrian's x and z, at a fixed height of 0.001.
        if (m_ShadowTransform != null)
            m_ShadowTransform.position = new Vector3(_Transform.position.x, 0.001f, _Transform.position.z);
    }

    public void SetShadowOffscreen()
    {
        PoolingManager.Recycle( m_ShadowObject );
    }

    private void UpdateSmashedPosition(ref float dt)
    {
        // Vertical speed starts at 2 and falls by 2 per second, so the body rises for a full
        // second. Shrinking ends the pedestrian at 0.9 seconds, while its vertical speed is still
        // 0.2.
        SmashYSpeed -= SmashYGravity * dt;

        switch (Direction)
        {
            // Forward speed is SmashSpeed plus the player's run speed, along the cell direction,
            // which is the opposite way to walking.
            case enCellDir.North: Position += new Vector3(this.RandomSmashDirection, SmashYSpeed * dt, ( SmashSpeed + GameData.PlayerRunSpeed ) * dt); break;
            case enCellDir.East: Position += new Vector3(( SmashSpeed + GameData.PlayerRunSpeed ) * dt, SmashYSpeed * dt, this.RandomSmashDirection); break;
            case enCellDir.West: Position += new Vector3(-( SmashSpeed + GameData.PlayerRunSpeed ) * dt, SmashYSpeed * dt, this.RandomSmashDirection); break;
            case enCellDir.South: Position += new Vector3(this.RandomSmashDirection, SmashYSpeed * dt, -( SmashSpeed + GameData.PlayerRunSpeed ) * dt); break;
        }
    }

    private void UpdateSmashedSize(ref float dt)
    {
        m_SmashTime += dt;
        // Lerp clamps its factor, so the scale stays at 0 once smash time passes one second.
        m_SmashScale = Mathf.Lerp( 1.0f, 0.0f, m_SmashTime );
        m_CurrentScale.x = m_SmashScale;
        m_CurrentScale.y = m_SmashScale;
        m_CurrentScale.z = m_SmashScale;
        _Transform.localScale = m_CurrentScale;
    }

    private void UpdateWalkingPosition(ref float dt)
    {
        // Pedestrians only advance while the player is in a ChavBash cell that is not a corner;
        // everywhere else they stand still.
        if (GameData.PlayerCurrentCell.CellType == enCellType.ChavBash && !GameData.PlayerCurrentCell.IsCorner())
        {
            switch (Direction)
            {
                // Walking moves 1 unit per second against the cell direction, for example toward
                // -z in a North cell.
                case enCellDir.North: Position += new Vector3( 0, 0, -Speed * dt ); break;
                case enCellDir.East: Position += new Vector3( -Speed * dt, 0, 0 ); break;
                case enCellDir.West: Position += new Vector3( Speed * dt, 0, 0 ); break;
                case enCellDir.South: Position += new Vector3( 0, 0, Speed * dt ); break;
            }
        }
    }

    public Vector3 Position
    {
        get { return _Position; }
        // The getter returns the cached value, not the transform, so every move has to go through
        // this setter to keep the two in step.
        set { _Transform.position = value; _Position = value; }
    }
}

public class ChavManager : MonoBehaviour
{
    public GameObject[] ChavPrefabs;
    public GameObject ShadowPrefab;

    public List<Chav> Chavs = new List<Chav>();
    public List<Chav> InactiveChavs = new List<Chav>();

    int m_PassesSinceLastUpdate = 0;

    // Used by list optimization layer
    int m_ListSplit = 2;
    int m_ListStart = 0;
    int m_ListEnd = 0;
    bool m_ListSwitch = false;
    float dt;
    float prevDT;

    public void AddChav(stCell cell)
    {
        Chav c = null;
        // Reuses the oldest pooled pedestrian, which keeps the prefab it was first built from; a
        // random prefab is only chosen when the pool is empty.
        if (InactiveChavs.Count > 0)
        {
            c = InactiveChavs[0];
            InactiveChavs.RemoveAt(0);
            c.gameObject.SetActiveRecursively( true );
        }
        else
        {
            c = InstantiateNewChav( UnityEngine.Random.Range( 0, ChavPrefabs.Length ) );
        }

        Chavs.Add( c );
        // Random.Range with int arguments excludes the upper bound, so the row index is 0 to 4.
        c.OnStart(cell.CellPosition, cell.CellDirection, UnityEngine.Random.Range( 0, 5 ) );
    }

    /// <summary>
    /// Pools exactly like AddChav(cell), but the caller picks the row index; 0..4 gives rows -3 to
    /// 1.8, and each step beyond that moves the pedestrian 1.2 further along the cell.
    /// </summary>
    public void AddChav( stCell cell, int index )
    {
        Chav c = null;
        if( InactiveChavs.Count > 0 )
        {
            c = InactiveChavs[0];
            InactiveChavs.RemoveAt( 0 );
            c.gameObject.SetActiveRecursively ( true );
        }
        else
        {
            c = InstantiateNewChav( UnityEngine.Random.Range( 0, ChavPrefabs.Length ) );
        }

        Chavs.Add( c );
        c.OnStart( cell.CellPosition, cell.CellDirection, index );
    }

    Chav InstantiateNewChav( int index )
    {
        // The Chav component is added at run time and given the manager's ShadowPrefab, because
        // OnStart builds the shadow from it.
        Chav ret = PoolingManager.Create( ChavPrefabs[ index ] ).AddComponent<Chav>();
        ret.index = index;
        ret.transform.parent = this.transform;
        ret.ShadowPrefab = ShadowPrefab;
        return ret;
    }

    public void DestroyAll()
    {
        // Walks backward so that removing the current entry does not skip the next one. Each
        // pedestrian's shadow is recycled and its object deactivated before it waits in
        // InactiveChavs.
        for ( int i = Chavs.Count - 1; i >= 0; i-- )
        {
            Chav c = Chavs[ i ];
            c.SetShadowOffscreen();
            c.ChavActive = false;
            Chavs.Remove( c );
            InactiveChavs.Add( c );
            c.SetObjectInactive();
        }
    }

    public void OnUpdate()
    {
        // Read once so that every pedestrian moves by the same step this frame.
        dt = Time.deltaTime;

        for (int i = 0; i < Chavs.Count; ++i )
        {
            UpdateChav( ref i );
        }
    }

    void UpdateChav( ref int index )
    {
        if( index < Chavs.Count )
        {
            Chav curChav = Chavs[ index ];
            if( curChav.ChavActive )
            {
                curChav.OnUpdate( ref dt );
            }
            else
            {
                // Removing here shifts the next pedestrian into this index, so the index steps back
                // and the caller's loop updates that one in this frame too.
                Chavs.Remove( curChav );
                InactiveChavs.Add( curChav );
                curChav.SetObjectInactive();
                index--;
            }
        }
    }
}
