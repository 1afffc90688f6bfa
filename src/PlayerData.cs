/*
 * Keeps the player's settings, records, currency, purchases and unlocks in PlayerPrefs, plus the
 * price and effect tables for upgrades. Each getter reads its key with a default of 0, or a
 * default constant for the float settings. Each setter writes the value and calls PlayerPrefs.Save
 * at once, so every assignment is persisted immediately and several assignments in a row save
 * several times. Tables and prices are plain static fields and are not persisted.
 */
using UnityEngine;

public class PlayerData
{
	/// <summary>
	/// Used only when the Music, Sensitivity or Sound key has never been written.
	/// </summary>
	private const float DefaultMusicLevel = 1f;
	private const float DefaultSensitivity = 0.5f;
	private const float DefaultSoundLevel = 1f;
	
	/// <summary>
	/// Key strings for the two social flags; they are public so other code can address the same
	/// entries, and changing either value makes already stored flags unreachable.
	/// </summary>
	public const string FacebookLikeKey = "liktK";
	/// <summary>
	/// Costume prices, defined for skins B to J only; F, G and H share 50000.
	/// </summary>
	public const int SkinBPrice = 15000;
	public const int SkinCPrice = 20000;
	public const int SkinDPrice = 25000;
	public const int SkinEPrice = 30000;
	public const int SkinFPrice = 50000;
	public const int SkinGPrice = 50000;
	public const int SkinHPrice = 50000;
	public const int SkinIPrice = 80000;
	public const int SkinJPrice = 90000;
	public const string TwitterLikeKey = "likfK";

	/// <summary>
	/// Static but not readonly, so these values can be changed at run time; such changes are not
	/// saved and reset on the next launch.
	/// </summary>
	public static int BoostDistance = 1000;

	public static int BoostPrice = 2000;

	/// <summary>
	/// Each upgrade table has six entries, and each Prices array lines up by position with its
	/// matching amounts, lengths or distances; the sixth entry repeats the fifth value at a price
	/// of 0, e.g. index 2 of the coin multiplier is 1.09 for 450.
	/// </summary>
	public static float[] CoinMultiplierAmounts = new float[] {1.03f, 1.06f, 1.09f, 1.12f, 1.15f, 1.15f};

	public static int[] CoinMultiplierPrices = new int[] {50, 150, 450, 600, 1000, 0};

	public static int DoubleJumpPrice = 200;
	public static int[] InvincibilityDistances = new int[] {100, 200, 300, 400, 500, 500};

	public static int[] InvincibilityPrices = new int[] {50, 150, 450, 600, 1000, 0};

	public static float[] MagnetLengths = new float[] {5.0f, 6.0f, 7.0f, 8.0f, 10.0f, 10.0f};

	public static int[] MagnetPrices = new int[] {50, 150, 450, 600, 1000, 0};

	public static int PermaBoostPrice = 150000;

	public static int PermaDoubleJumpPrice = 10000;

	public static int PermaSuperBoostPrice = 350000;

	public static int ResurrectionPrice = 2000;

	public static int[] SprintDistances = new int[] {100, 200, 300, 400, 500, 500};

	public static int[] SprintPrices = new int[] {50, 150, 450, 600, 1000, 0};
	public static int SuperBoostDistance = 2000;

	public static int SuperBoostPrice = 5000;

	public static int SuperResurrectionPrice = 10000;

	public static float[] TimeSlowLengths = new float[] {5.0f, 6.0f, 7.0f, 8.0f, 10.0f, 10.0f};

	public static int[] TimeSlowPrices = new int[] {50, 150, 450, 600, 1000, 0};

	public static int[] TripleValueDistances = new int[] {100, 200, 300, 400, 500, 500};

	public static int[] TripleValuePrices = new int[] {50, 150, 450, 600, 1000, 0};

	/// <summary>
	/// Stored under the key Rated, not the property name, so the key must stay as is for existing
	/// saves.
	/// </summary>
	public static int AskedToRate
	{
		get { return PlayerPrefs.GetInt("Rated", 0); }
		set
		{
			PlayerPrefs.SetInt("Rated", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Stored as an int: the setter truncates, so 1234.9 saves as 1234, and the getter only ever
	/// returns whole numbers.
	/// </summary>
	public static float BestScore
	{
		get { return PlayerPrefs.GetInt("BestScore", 0); }
		set
		{
			PlayerPrefs.SetInt("BestScore", (int)value);
			PlayerPrefs.Save();
		}
	}

	public static int Boost
	{
		get { return PlayerPrefs.GetInt("Boost", 0); }
		set
		{
			PlayerPrefs.SetInt("Boost", value);
			PlayerPrefs.Save();
		}
	}

	public static int CoinMultiplier
	{
		get { return PlayerPrefs.GetInt("CoinMultiplier", 0); }
		set
		{
			PlayerPrefs.SetInt("CoinMultiplier", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// No range check, so a negative value is saved as given.
	/// </summary>
	public static int Coins
	{
		get { return PlayerPrefs.GetInt("Coins", 0); }
		set
		{
			PlayerPrefs.SetInt("Coins", value);
			PlayerPrefs.Save();
		}
	}

	public static int DoubleJump
	{
		get { return PlayerPrefs.GetInt("DoubleJump", 0); }
		set
		{
			PlayerPrefs.SetInt("DoubleJump", value);
			PlayerPrefs.Save();
		}
	}

	public static int FacebookLiked
	{
		get { return PlayerPrefs.GetInt(PlayerData.FacebookLikeKey, 0); }
		set
		{
			PlayerPrefs.SetInt(PlayerData.FacebookLikeKey, value);
			PlayerPrefs.Save();
		}
	}

	public static int FurthestDistance
	{
		get { return PlayerPrefs.GetInt("FurthestDistance", 0); }
		set
		{
			PlayerPrefs.SetInt("FurthestDistance", value);
			PlayerPrefs.Save();
		}
	}

	public static int Invincibility
	{
		get { return PlayerPrefs.GetInt("Invincibility", 0); }
		set
		{
			PlayerPrefs.SetInt("Invincibility", value);
			PlayerPrefs.Save();
		}
	}

	public static int Magnet
	{
		get { return PlayerPrefs.GetInt("Magnet", 0); }
		set
		{
			PlayerPrefs.SetInt("Magnet", value);
			PlayerPrefs.Save();
		}
	}

	public static int MostCoins
	{
		get { return PlayerPrefs.GetInt("MostCoins", 0); }
		set
		{
			PlayerPrefs.SetInt("MostCoins", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Reads 1 until first written; Sound follows the same pattern, and Sensitivity starts at 0.5.
	/// </summary>
	public static float Music
	{
		get { return PlayerPrefs.GetFloat("Music", DefaultMusicLevel); }
		set
		{
			PlayerPrefs.SetFloat("Music", value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// The key is TimesPlayed, which differs from the property name.
	/// </summary>
	public static int NumTimesPlayed
	{
		get { return PlayerPrefs.GetInt("TimesPlayed", 0); }
		set
		{
			PlayerPrefs.SetInt("TimesPlayed", value);
			PlayerPrefs.Save();
		}
	}

	public static int PermaBoost
	{
		get { return PlayerPrefs.GetInt("PermaBoost", 0); }
		set
		{
			PlayerPrefs.SetInt("PermaBoost", value);
			PlayerPrefs.Save();
		}
	}

	public static int PermaDoubleJump
	{
		get { return PlayerPrefs.GetInt("PermaDoubleJump", 0); }
		set
		{
			PlayerPrefs.SetInt("PermaDoubleJump", value);
			PlayerPrefs.Save();
		}
	}

	public static int PermaResurrection
	{
		// The one-argument GetInt also returns 0 when the key is absent, so this matches the other
		// getters.
		get { return PlayerPrefs.GetInt("PermaResurrection"); }
		set
		{
			PlayerPrefs.SetInt("PermaResurrection", value);
			PlayerPrefs.Save();
		}
	}

	public static int PermaSuperBoost
	{
		get { return PlayerPrefs.GetInt("PermaSuperBoost", 0); }
		set
		{
			PlayerPrefs.SetInt("PermaSuperBoost", value);
			PlayerPrefs.Save();
		}
	}

	public static int Resurrection
	{
		get { return PlayerPrefs.GetInt("Resurrection", 0); }
		set
		{
			PlayerPrefs.SetInt("Resurrection", value);
			PlayerPrefs.Save();
		}
	}

	public static float Sensitivity
	{
		get { return PlayerPrefs.GetFloat("Sensitivity", DefaultSensitivity); }
		set
		{
			// Logs every write, including writes of an unchanged value.
			Debug.Log("setting sensitivity: " + value);
			PlayerPrefs.SetFloat("Sensitivity", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinAUnlocked
	{
		// Unlock flags read 0 until written; nothing here limits stored values to 0 or 1.
		get { return PlayerPrefs.GetInt("SkinAUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinAUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinBUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinBUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinBUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinCUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinCUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinCUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinDUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinDUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinDUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinEUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinEUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinEUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinFUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinFUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinFUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinGirlUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinGirlUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinGirlUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinGUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinGUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinGUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public static int SkinHUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinHUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinHUnlocked", value);
			PlayerPrefs.Save();
		}	
	}

	public static int SkinNinjaUnlocked
	{
		get { return PlayerPrefs.GetInt("SkinNinjaUnlocked", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinNinjaUnlocked", value);
			PlayerPrefs.Save();
		}	
	}

	//Current Skin

	public static int SkinSelected
	{
		// Reads 0 until a selection is saved.
		get { return PlayerPrefs.GetInt("SkinSelected", 0); }
		set
		{
			PlayerPrefs.SetInt("SkinSelected", value);
			PlayerPrefs.Save();
		}
	}

	public static float Sound
	{
		get { return PlayerPrefs.GetFloat("Sound", DefaultSoundLevel); }
		set
		{
			PlayerPrefs.SetFloat("Sound", value);
			PlayerPrefs.Save();
		}
	}

	public static int Sprint
	{
		get { return PlayerPrefs.GetInt("Sprint", 0); }
		set
		{
			PlayerPrefs.SetInt("Sprint", value);
			PlayerPrefs.Save();
		}
	}

	public static int SuperBoost
	{
		get { return PlayerPrefs.GetInt("SuperBoost", 0); }
		set
		{
			PlayerPrefs.SetInt("SuperBoost", value);
			PlayerPrefs.Save();
		}
	}

	public static int SuperResurrection
	{
		get { return PlayerPrefs.GetInt("SuperResurrection", 0); }
		set
		{
			PlayerPrefs.SetInt("SuperResurrection", value);
			PlayerPrefs.Save();
		}
	}

	public static int TimeSlow
	{
		get { return PlayerPrefs.GetInt("TimeSlow", 0); }
		set
		{
			PlayerPrefs.SetInt("TimeSlow", value);
			PlayerPrefs.Save();
		}
	}

	public static int TotalCoins
	{
		get { return PlayerPrefs.GetInt("TotalCoins", 0); }
		set
		{
			PlayerPrefs.SetInt("TotalCoins", value);
			PlayerPrefs.Save();
		}
	}

	public static int TotalDistance
	{
		get { return PlayerPrefs.GetInt("TotalDistance", 0); }
				
		set
		{
			PlayerPrefs.SetInt("TotalDistance", value);
			PlayerPrefs.Save();
		}
	}

	public static int TripleValue
	{
		get { return PlayerPrefs.GetInt("TripleValue", 0); }
		set
		{
			PlayerPrefs.SetInt("TripleValue", value);
			PlayerPrefs.Save();
		}
	}

	public static int Tutorial
	{
		get { return PlayerPrefs.GetInt("Tutorial", 0); }
		set
		{
			PlayerPrefs.SetInt("Tutorial", value);
			PlayerPrefs.Save();
		}
	}

	public static int TwitterLiked
	{
		get { return PlayerPrefs.GetInt(PlayerData.TwitterLikeKey, 0); }
		set
		{
			PlayerPrefs.SetInt(PlayerData.TwitterLikeKey, value);
			PlayerPrefs.Save();
		}
	}
}
