/*
 * Keeps a pool of coin pickups built from a single prefab, with active coins in Coins and parked
 * ones in InactiveCoins. SpawnCoin pops a parked coin, or builds one when none is left. It then
 * sets the coin's value and mesh from the current TripleValueLevel and run distance before
 * activating it. The value picks the mesh: 1 uses CoinMesh, 2 uses CoinPilePrefab and 3 uses
 * CoinNotesPrefab. OnUpdate spins only the coins in the player's current cell, on every second
 * call.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameCoinManagerOld : MonoBehaviour
{
    public GameObject CoinPrefab;

    public List<Coin> Coins = new List<Coin>( 30 );
    public Stack<Coin> InactiveCoins = new Stack<Coin>( 30 );

    public int CoinIndex;
    public Mesh CoinMesh;
    public Mesh CoinNotesPrefab;
    public Mesh CoinPilePrefab;

    private int m_PassesSinceLastUpdate = 0;

    void CreateCoins( int maxCoins )
    {
        // Spawn in some predefined amount of coins and push them all onto the inactive stack
        for ( int i = 0; i < maxCoins; ++i )
        {
            // Reset parks the new coin at y = -10000 until SpawnCoin activates it.
            Coin coin = ( Instantiate( this.CoinPrefab ) as GameObject ).AddComponent<Coin>();
            coin.Reset();

            this.InactiveCoins.Push( coin );
            coin.transform.parent = this.transform;
        }
    }

    public void DestroyAllCoins()
    {
        // Iterates backward so that removals from Coins do not shift the entries not yet visited.
        for ( int i = this.Coins.Count - 1; i >= 0; --i )
        {
            this.DestroyCoin( this.Coins[ i ], CoinDestroyReason.DELETE_ALL );
        }
    }

    public void DestroyCoin( Coin c )
    {
        // The coin is pushed even if it was not in Coins, so a coin destroyed twice appears twice
        // on the stack.
        c.Deactivate();
        Coins.Remove( c );
        InactiveCoins.Push( c );
    }

    public void DestroyCoin( Coin c, CoinDestroyReason reason )
    {
        c.Deactivate( reason );
        Coins.Remove( c );
        this.InactiveCoins.Push( c );
    }

    public void OnGUI()
    {
        for ( int i = 0; i < Coins.Count; i++ )
        {
        }
    }

    public void OnUpdate()
    {
        m_PassesSinceLastUpdate++;
        // Runs every second call with the frame time doubled, so coins still turn at about 180
        // degrees per second.
        if ( m_PassesSinceLastUpdate >= 2 )
        {
            for ( int i = GameData.PlayerCurrentCell.m_Coins.Count - 1; i >= 0; --i )
            {
                GameData.PlayerCurrentCell.m_Coins[ i ].UpdateCoin( Time.deltaTime * m_PassesSinceLastUpdate );
            }

            m_PassesSinceLastUpdate = 0;
        }
    }

    public void SetCoinValueAndMesh( Coin c )
    {
        // Any level outside 0 to 5 leaves both the value and the mesh as they were.
        switch( GameData.TripleValueLevel )
        {
            case 0: this.SetCoinValueForLevel0( c ); break;
            case 1: this.SetCoinValueForLevel1( c ); break;
            case 2: this.SetCoinValueForLevel2( c ); break;
            case 3: this.SetCoinValueForLevel3( c ); break;
            case 4: this.SetCoinValueForLevel4( c ); break;
            case 5: this.SetCoinValueForLevel5( c ); break;

        }
    }

    //#################################################################################################################
    //###################### The following functions are to override the invisible level settings; #####################
    //########################### they allow randomization and special coins to be selected ###########################
    //#####################################################  by sending distance #####################################
    //#################################################################################################################
    public void SetCoinValueForLevel0( Coin c )
    {
        c.MonetaryValue = 1;
        // Uses the meshFilter cached in Coin.Awake, while the other levels look the component up
        // each time.
        c.meshFilter.mesh = this.CoinMesh;
    }

    public void SetCoinValueForLevel1( Coin c )
    {
        // Above 2000 distance the coin is worth 1 or 2 and gets the matching mesh; otherwise it is
        // a plain 1.
        if( GameData.DistanceThisRun > 2000 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
            c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
        }
    }

    public void SetCoinValueForLevel2( Coin c )
    {
        if( GameData.DistanceThisRun > 1500 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
            c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
        }
    }
    
    public void SetCoinValueForLevel3( Coin c )
    {
        // Above 2000 the value is 1 to 3; above 1500 up to 2000 it is 1 or 2; otherwise it is 1.
        if( GameData.DistanceThisRun > 2000 )
        {
            this.SetRandomCoinValue( c, 3 );
        }
        else if( GameData.DistanceThisRun > 1500 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
            c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
        }
    }

    public void SetCoinValueForLevel4( Coin c )
    {
        // Above 1500 the value is 1 to 3; above 1000 up to 1500 it is 1 or 2; otherwise it is 1.
        if( GameData.DistanceThisRun > 1500 )
        {
            this.SetRandomCoinValue( c, 3 );
        }
        else if( GameData.DistanceThisRun > 1000 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
            c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
        }
    }

    public void SetCoinValueForLevel5( Coin c )
    {
        // Above 1000 distance the coin is worth 1 to 3; otherwise it is 1.
        if( GameData.DistanceThisRun > 1000 )
        {
            this.SetRandomCoinValue( c, 3 );
        }
        else if( GameData.DistanceThisRun > 1000 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
            c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
        }
    }


    public void SetRandomCoinValue( Coin c, int maxValue )
    {
        // The int Range excludes maxValue, so 2 draws 0 or 1 and 3 draws 0 to 2. Each draw becomes
        // a value of draw + 1 together with its mesh, so for these draws the value and the mesh
        // always agree.
        switch( Random.Range( 0, maxValue ) )
        {

            case 0:
                c.MonetaryValue = 1;
                c.GetComponent<MeshFilter>().mesh = this.CoinMesh;
                break;
            case 1:
                c.MonetaryValue = 2;
                c.GetComponent<MeshFilter>().mesh = this.CoinPilePrefab;
                break;
            case 2:
                c.MonetaryValue = 3;
                c.GetComponent<MeshFilter>().mesh = this.CoinNotesPrefab;
                break;
        }
    }
    //#################################################################################################################


    public Coin SpawnCoin( Vector3 pos )
    {
        // Check if we have coins
        if ( InactiveCoins.Count > 0 )
        {
            // The value and the mesh are both set before Activate moves the coin into view.
            Coin c = InactiveCoins.Pop();
            this.SetCoinValueAndMesh( c );
            c.Activate( pos );
            Coins.Add( c );

            return c;
        }
        else
        {
            // Otherwise create a bunch and spawn one of them
            this.CreateCoins( 1 );
            // One coin has just been built and pushed, so this call finds it on the stack and
            // returns it.
            return this.SpawnCoin( pos );
        }
    }

    public Coin SpawnCoin( float x, float y, float z )
    {
        return this.SpawnCoin( new Vector3( x, y, z ) );
    }
}
