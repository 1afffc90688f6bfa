/*
 * Plays the game's sound effects and music through one scene instance that Awake publishes in the
 * static Manager, so other code can call the static Play methods without holding a reference.
 * Effects go through PlaySound as one-shots on this object's AudioSource at
 * GameData.OptionSoundVolume. Music and ambience instead swap the clip on the main camera's audio
 * source. Awake must run before the static calls, and Start before any PlaySound, because the
 * effect source is looked up in Start.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class AudioManager : MonoBehaviour
{
	/// <summary>
	/// The last instance to wake wins; the guarded effect methods do nothing while this is null.
	/// </summary>
	public static AudioManager Manager;
	
	// sound effects
	public AudioClip AmbientNoise;
	public AudioClip BlimpSmash;
	public AudioClip ClothesLineSmash;
	public AudioClip DistanceAchieved;
	public AudioClip DoorsSmashOpen;
	public AudioClip[] FemaleDeath;
	public AudioClip FacebookOpen;
	public AudioClip GranCackle;
	public AudioClip GranSlide;
	public AudioClip GranTripSplat;
	public AudioClip[] GranJump;
	public AudioClip[] MaleDeath;
	public AudioClip MechanicalSmash;
	public AudioClip MenuBack;
	public AudioClip MenuForward;
	public AudioClip MenuAchievement;
	public AudioClip MenuBongoTry;
	public AudioClip MetalSmash;
	public AudioClip MoneyChing;
	public AudioClip MainMusic;
	public AudioClip Powerup;
	public AudioClip ShopUpgrade;
	public AudioClip Splat;
	
	private AudioSource m_AudioSource;
	
	public AudioSource m_MoneyAudioSource;
	void Awake()
	{
		Manager = this;
	}	
	
	public static void PlayDistanceAchieved()
	{
		
		if(Manager != null)
		{
			if(Manager.DistanceAchieved != null)
			{
				Manager.PlaySound(Manager.DistanceAchieved);
			}
		}
	}
	
	public static void PlayAmbientStreet()
	{
		// Replaces whatever the camera is playing, music included, and restarts it on every call.
		Camera.main.audio.clip = Manager.AmbientNoise;
		Camera.main.audio.Play();
	}
	
	public static void PlayFacebookPopupOpen()
	{
		if(Manager != null)
		{
			if(Manager.FacebookOpen != null)
			{
				Manager.PlaySound(Manager.FacebookOpen);
			}
		}
	}
	
	public static void PlayFemaleDeath()
	{
		if(Manager != null)
		{
			// Random.Range with int bounds excludes the upper bound, so any index of the array can
			// be picked.
			Manager.PlaySound(Manager.FemaleDeath[Random.Range(0, Manager.FemaleDeath.Length)]);
		}
	}

	public static void PlayJump()
	{
		if(Manager != null)
		{
			Manager.PlaySound(Manager.GranJump[Random.Range(0, Manager.GranJump.Length)]);
		}
	}
	
	public static void PlayMainMusic()
	{
		// Comparing clips keeps repeated calls from restarting a track that is already playing.
		if(Camera.main.audio.clip != Manager.MainMusic)
		{
			Camera.main.audio.clip = Manager.MainMusic;
            Camera.main.audio.Play();
		}
	}
	
	public static void PlayMaleDeath()
	{
		if(Manager != null)
		{
			Manager.PlaySound(Manager.MaleDeath[Random.Range(0, Manager.MaleDeath.Length)]);
		}
	}
	
	public static void PlayMenuBack()
	{
		
		if(Manager != null)
		{
			if(Manager.MenuBack != null)
			{
				Manager.PlaySound(Manager.MenuBack);
			}
		}
	}
	
	public static void PlayMenuForward()
	{
		
		if(Manager != null)
		{
			if(Manager.MenuForward != null)
			{
				Manager.PlaySound(Manager.MenuForward);
			}
		}
	}

	public static void PlayShopUpgrade()
	{
		if(Manager != null)
		{
			if(Manager.ShopUpgrade != null)
			{
				Manager.PlaySound(Manager.ShopUpgrade);
			}
		}
	}
	
	public void PlaySound(AudioClip clip)
	{
		if(clip != null)
		{
		    m_AudioSource.PlayOneShot(clip, GameData.OptionSoundVolume);	
		}
		else
		{
			Debug.Log("AudioManager: PlaySound() - * AudioClip == null *");
		}
	}
	
	
	// Use this for initialization
	void Start ()
	{
		m_AudioSource = gameObject.GetComponent<AudioSource>();
		// Adds a second AudioSource at runtime, separate from the effect source, and exposes it
		// publicly.
		m_MoneyAudioSource = gameObject.AddComponent<AudioSource>();
	}
}
