/*
 * Animates a fixed set of pooled car meshes that loop along a single road cell. OnConstruct takes
 * the meshes from PoolingManager, turns them to face along the cell direction and spreads their
 * timers evenly. OnUpdate then advances each timer, places the car from it and wraps the timer at
 * 1, and OnDestroy returns every mesh to the pool. OnUpdate and OnDestroy do nothing until
 * OnConstruct has filled the array.
 */
using UnityEngine;

public class CarSceneryObjectManager : MonoBehaviour
{
    public GameObject CarMeshPrefab;

    stCell CurrentCell;
    CarSceneryObject[] m_CarMeshes;

    public void OnConstruct( int numCars, stCell cell )
    {
        CurrentCell = cell;
        m_CarMeshes = new CarSceneryObject[ numCars ];

        for( int i = 0; i < numCars; ++i )
        {
            m_CarMeshes[i] = new CarSceneryObject( PoolingManager.Create( CarMeshPrefab ) );
            m_CarMeshes[i].Speed = .3f;
            switch( cell.CellDirection )
            {
                case enCellDir.North:   m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler( 0, 270, 0 ); break;
                case enCellDir.East:    m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler( 0, 0, 0 ); break;
                case enCellDir.West:    m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler( 0, 180, 0 ); break;
                case enCellDir.South:   m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler( 0, 90, 0 ); break;
            }
            
            // Spreads the cars evenly over one lap: with numCars = 4 the timers start at 0, 0.25,
            // 0.5 and 0.75.
            m_CarMeshes[i].Timer = i * ( 1.0f / numCars );
        }
    }

    public void OnDestroy()
    {
        if( m_CarMeshes != null )
        {
            for( int i = 0; i < m_CarMeshes.Length; ++i )
            {
                PoolingManager.Recycle( m_CarMeshes[i].Mesh );
                m_CarMeshes[i] = null;
            }
            m_CarMeshes = null;
        }
    }

    public void OnUpdate()
    {
        if( m_CarMeshes != null )
        {
            for( int i = 0; i < m_CarMeshes.Length; i++ )
            {
                CarSceneryObject car = m_CarMeshes[i];
                // At Speed 0.3 a timer goes from 0 to 1 in about 3.3 seconds. It is reset to 0
                // only after the position is set, so a car that reaches 1 is drawn at the far end
                // for one frame before it jumps back.
                car.Timer += ( car.Speed * Time.deltaTime );
                SetCarPosition( car );
                if( car.Timer >= 1.0f )
                {
                    car.Timer = 0;
                }
            }
        }
    }

    void SetCarPosition( CarSceneryObject car )
    {
        Vector3 position = CurrentCell.CellPosition;
        // Maps the timer range 0..1 onto -3..+3 along the cell, since CellSpacing is 6; a timer of
        // 0.5 gives 0, the cell centre.
        float offset = ( car.Timer * GameConstants.CellSpacing ) - 3;  
        switch( CurrentCell.CellDirection )
        {
            case enCellDir.North:	position.x += offset; break;
            case enCellDir.East:	position.z += offset; break;
            case enCellDir.West:	position.z -= offset; break;
            case enCellDir.South:	position.x -= offset; break;
        }
        car.Mesh.transform.position = position;
    }
}
