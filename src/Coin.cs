/*
 * A pickup that can be parked out of sight and later reused. Activate places it at a position,
 * while Deactivate and Reset mark it inactive, move it to y = -10000 and clear its cell.
 * UpdateCoin spins it about the vertical axis at 180 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Coin : MonoBehaviour
{
    // Graphics constants
    const float RotationSpeed = 180.0f;
    public bool IsActive;
    public Vector3 Position;
    public stCell CurrentCell;
    public int MonetaryValue = 1;
    public Transform m_ObjectTransform;
    public MeshFilter meshFilter;
    float rot;

    public void Activate( Vector3 pos )
    {
        IsActive = true;
        m_ObjectTransform.position = Position = pos;
    }

    void Awake()
    {
        meshFilter = GetComponent<MeshFilter>();
        m_ObjectTransform = transform;
    }

    public void Deactivate()
    {
        IsActive = false;
        m_ObjectTransform.position = Position = new Vector3( 0, -10000, 0 );
        CurrentCell = null;
    }

    public void Deactivate( CoinDestroyReason reason )
    {
        // The reason is never read; this overload parks the coin exactly as the overload without
        // it does.
        IsActive = false;

        m_ObjectTransform.position = Position = new Vector3( 0, -10000, 0 );

        CurrentCell = null;
    }

    public void Reset()
    {
        IsActive = false;
        transform.position = Position = new Vector3( 0, -10000, 0 );
        CurrentCell = null;
    }

    public void UpdateCoin( float dt )
    {
        this.rot += RotationSpeed * dt;
        this.m_ObjectTransform.rotation = Quaternion.Euler( 0.0f, this.rot, 0.0f );
    }
}
