/*
 * Keeps a pool of coin pickups in two collections: Coins holds the active ones and InactiveCoins
 * the parked ones. SpawnCoin pops a parked coin, gives it a value from the current
 * TripleValueLevel and the run distance, activates it and adds it to Coins. When the stack is
 * empty it builds one more coin and retries, and DestroyCoin reverses the spawn. A coroutine
 * chooses which prefab the next built coin uses, and OnUpdate spins only the coins in the player's
 * current cell, on every second call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameCoinManager : MonoBehaviour
{
    public GameObject[] CoinPrefabs;

    public List<Coin> Coins = new List<Coin>( 30 );
    public Stack<Coin> InactiveCoins = new Stack<Coin>( 30 );

    public int CoinIndex;
    public Mesh CoinMesh;
    public Mesh CoinNotesPrefab;
    public Mesh CoinPilePrefab;

    private int m_PassesSinceLastUpdate = 0;
    /// <summary>
    /// Index into CoinPrefabs for the next coin that is built; randomizePrefab can set it to 1, so
    /// CoinPrefabs needs at least two entries.
    /// </summary>
    private int coinPrefabIndex = 0;


    void CreateCoins( int maxCoins )
    {

        // Detect which prefab to use
        StopCoroutine( "randomizePrefab" );

        // Stopping the coroutine by name first keeps only one randomizePrefab running at a time.
        // This build uses the current index, and the restart at the end picks the index for the
        // next build.
        GameObject prefab = CoinPrefabs[ coinPrefabIndex ];
        
        // Spawn in some predefined amount of coins and push them all onto the inactive stack
        for( int i = 0; i < maxCoins; ++i )
        {
            Coin coin = ( Instantiate( prefab ) as GameObject ).AddComponent<Coin>();
            // The base value set below is overwritten by SetCoinValueAndMesh at spawn time
            // whenever TripleValueLevel is 0 to 5.
            coin.Reset();

            // Turkeys have monetary bonus of 2
            if( coin.tag == "Turkey" )
            {
                coin.MonetaryValue = 2;
            }
            else
            {
                coin.MonetaryValue = 1;
            }

            InactiveCoins.Push( coin );
            coin.transform.parent = this.transform;
        }

        StartCoroutine( "randomizePrefab" );
    }

    IEnumerator randomizePrefab()
    {
        // Waits one frame, then picks prefab 1 when Random.value is above 0.7 (about a 30% chance)
        // and prefab 0 otherwise.
        yield return 0;
        coinPrefabIndex = Random.value > 0.7 ? 1 : 0;
        yield return 0;
    }

    public void DestroyAllCoins()
    {
        // Walks backward so that each removal from Coins leaves the entries not yet visited in
        // place.
        for( int i = this.Coins.Count - 1; i >= 0; --i )
        {
            this.DestroyCoin( this.Coins[i], CoinDestroyReason.DELETE_ALL );
        }
    }

    public void DestroyCoin( Coin c )
    {
        // The coin is pushed even if it was not in Coins, so destroying the same coin twice puts
        // it on the stack twice.
        c.Deactivate();
        Coins.Remove( c );
        InactiveCoins.Push( c );
    }

    public void DestroyCoin( Coin c, CoinDestroyReason reason )
    {
        c.Deactivate( reason );
        Coins.Remove( c );
        InactiveCoins.Push( c );
    }

    public void OnGUI()
    {
        for( int i = 0; i < Coins.Count; i++ )
        {
        }
    }

    public void OnUpdate()
    {
        m_PassesSinceLastUpdate++;
        // Spins coins on every second call and passes twice the frame time, so the rate stays the
        // same. At 60 frames per second each spin turns a coin by 180 × 0.0333, about 6 degrees.
        if( m_PassesSinceLastUpdate >= 2 )
        {
            for( int i = GameData.PlayerCurrentCell.m_Coins.Count - 1; i >= 0; --i )
            {
                GameData.PlayerCurrentCell.m_Coins[i].UpdateCoin( Time.deltaTime * m_PassesSinceLastUpdate );
            }

            m_PassesSinceLastUpdate = 0;
        }
    }

    public void SetCoinValueAndMesh( Coin c )
    {
        // Any TripleValueLevel outside 0 to 5 leaves the value as it was. In each case a coin
        // tagged Turkey then gets one extra, so at level 0 a turkey is worth 2.
        switch( GameData.TripleValueLevel )
        {
            case 0: this.SetCoinValueForLevel0( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;
            case 1: this.SetCoinValueForLevel1( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;
            case 2: this.SetCoinValueForLevel2( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;
            case 3: this.SetCoinValueForLevel3( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;
            case 4: this.SetCoinValueForLevel4( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;
            case 5: this.SetCoinValueForLevel5( c );
                if( c.tag == "Turkey" ) c.MonetaryValue++;
                break;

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
    }

    public void SetCoinValueForLevel1( Coin c )
    {
        // Above 2000 distance the value is 1 or 2 at random; otherwise it is 1.
        if( GameData.DistanceThisRun > 2000 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
        }
    }

    public void SetCoinValueForLevel2( Coin c )
    {
        // Above 1500 distance the value is 1 or 2 at random; otherwise it is 1.
        if( GameData.DistanceThisRun > 1500 )
        {
            this.SetRandomCoinValue( c, 2 );
        }
        else
        {
            c.MonetaryValue = 1;
        }
    }

    public void SetCoinValueForLevel3( Coin c )
    {
        // Above 2000 the value is 1 to 3; above 1500 up to 2000 it is 1 or 2; at 1500 or less it
        // is 1.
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
        }
    }

    public void SetCoinValueForLevel5( Coin c )
    {
        // Above 1000 distance the value is 1 to 3; otherwise it is 1.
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
        }
    }


    public void SetRandomCoinValue( Coin c, int maxValue )
    {
        // Random.Range with ints excludes maxValue, so maxValue 2 gives a value of 1 or 2 and
        // maxValue 3 gives 1 to 3. A draw above 2 matches no case and leaves the value unchanged.
        switch( Random.Range( 0, maxValue ) )
        {

            case 0:
                c.MonetaryValue = 1;
                break;
            case 1:
                c.MonetaryValue = 2;
                break;
            case 2:
                c.MonetaryValue = 3;
                break;
        }
    }
    //#################################################################################################################


    public Coin SpawnCoin( Vector3 pos )
    {
        // Check if we have coins
        if( InactiveCoins.Count > 0 )
        {
            // The value is set before Activate, so it reflects the level and the distance at the
            // moment of spawning.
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
            // CreateCoins(1) has just pushed exactly one coin, so this call finds it on the stack
            // and returns it.
            return this.SpawnCoin( pos );
        }
    }

    public Coin SpawnCoin( float x, float y, float z )
    {
        return this.SpawnCoin( new Vector3( x, y, z ) );
    }
}
