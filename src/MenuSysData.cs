/*
 * Holds shared GUI state as fields only, with no methods. Public fields are serialized by Unity
 * and filled in the Inspector with textures, styles, audio clips, audio sources and object
 * references. Protected fields hold layout rectangles, control objects, timers, counters and
 * flags, which subclasses such as MenuSysButtonEvents set and read directly. The members are
 * linked only by living on one component. The static Instance slot is shared by every instance of
 * this class and its subclasses rather than held per component.
 */
using UnityEngine;

public class MenuSysData : MonoBehaviour
{
	/// <summary>
	/// A parameterless void callback type. m_MenuSlideFunction stores one and stays null until
	/// assigned, so invoking it before then throws a NullReferenceException.
	/// </summary>
	public delegate void MenuSlideFunction();
	
	protected GUITextureControl	AchievementControl;
	/// <summary>
	/// Public reference fields like this are serialized by Unity and assigned in the Inspector, and
	/// any left unassigned compare equal to null at run time.
	/// </summary>
	public Texture2D		AchievementIcon;
	public AudioClip AmbientNoise;
	public GranRunGUIButtonStyles ButtonStyles;
	
	/// <summary>
	/// Compile-time constants, implicitly static and copied into every use. 410 by 122 gives a
	/// width-to-height ratio of about 3.36, so changing only one of them changes that ratio.
	/// </summary>
	protected const float ButtonTargetHeight	= 122.0f;
	protected const float ButtonTargetWidth		= 410.0f;
	
	/// <summary>
	/// These explicit false initializers match the bool default. Because the fields are protected
	/// and not marked for serialization, Unity does not save them, so these are the values every
	/// new component starts with.
	/// </summary>
	protected bool			canBoost			= false;
	protected bool			canSuperBoost		= false;
	public	GranRunCharacters 	Characters;
	/// <summary>
	/// Rect is a struct, so this and every other Rect field here starts with zero position and zero
	/// size until a value is assigned.
	/// </summary>
	protected Rect 			CoinCountImageRect;
	protected Rect 			CoinCountTextRect;
	public	Texture2D 		CoinCountTexture;
	protected bool 			DistanceRectDisplaying		= false;
	/// <summary>
	/// Starts at -250, while DistanceRectDisplayTimer starts at zero and DistanceRectDisplaying
	/// starts false.
	/// </summary>
	protected float 		DistanceRectDisplayOffset	= -250.0f;
	protected float 		DistanceRectDisplayTimer	= 0.0f;
	public 	Texture2D 		DownArrow;
	protected float 		m_DownArrowYPos;
	public	GameObject 		FlashMoreGranButton;
	public 	Texture2D 		GameOverCoinsTexture;
	public 	Texture2D 		GameOverDistanceTexture;
	public 	Texture2D 		GameOverFacebookPanelTexture;
	public 	Texture2D 		GameOverHighScoreBack;
	public 	Texture2D 		GameOverHighScoreText;
	public 	Texture2D 		GameOverMultiplierTexture;
	public 	Texture2D 		GameOverScoreTexture;
	public	Texture2D		GameOverStoreCounterTexture;
	public 	Texture2D 		GameOverTitleTexture;
	public	GranRunAchievementScreen 	GUIAchievements;
	protected bool			m_AchievementShowing;
	
	/// <summary>
	/// The Android and iOS button fields are both declared unconditionally, with no
	/// platform-dependent compilation around them.
	/// </summary>
	protected GUIButtonControl 	m_AndroidButtonOne;
	
	public GranRunGameOverGUI	GUIGameover;
	public GranRunGUIMoreCoins	GUIMoreCoins;
	public GranRunPauseScreen 	GUIPause;
	public GranRunTutorialScreen 	GUITutorial;
	
	protected bool			highscoreBounceUp		= false;
	protected Rect 			HUDChavsBashedTextRect;
	protected Rect 			HUDChavsBashedRect;
	protected Rect 			HUDCoinsRect;
	protected Rect 			HUDCoinsTextureRect;
	protected float			HUDDisplayedMultiplier;
	protected Rect 			HUDDistanceCounterRect;
	protected Rect 			HUDMultiplierFillRect;
	protected Rect 			HUDMultiplierGlowRect;
	protected Rect 			HUDMultiplierRect;
	protected Rect 			HUDMultiplierTextRect;
	protected Rect 			HUDPauseButtonRect;
	protected Rect 			HUDScoreRect;
	protected Rect 			HUDScoreTextRect;
	public	GranRunHUDTextures 	HUDTextures;
	
	protected GUITextureControl 	m_GUIChavsBashedControl;
	protected GUILabelControl 	m_GUIChavsBashedTextControl;
	protected GUITextureControl 	m_GUIDistanceControl;
	protected GUILabelControl 	m_GUIDistanceTextControl;
	protected GUITextureControl 	m_GUIDoubleJumpsRemaining;
	protected GUILabelControl 	m_GUIDoubleJumpsText;
	protected GUIButtonControl 	m_GUIMainMenuMoreCoinsButton;
	protected GUIButtonControl 	m_GUIMainMenuPlayButton;
	protected GUIButtonControl 	m_GUIMainMenuSettingsButton;
	protected GUIButtonControl 	m_GUIMainMenuFBButton;
	protected GUIButtonControl	m_GUIRemoveAdsButton;
	protected GUIButtonControl	m_GUIRestorePurchasesButton;
	protected GUIButtonControl 	m_GUIFBShare;
	
	protected GUIButtonControl 	m_GUIMainMenuStatsButton;
	protected GUIButtonControl 	m_GUIMainMenuStoreButton;
	protected GUIRectangleControl 	m_GUIParentControl;
	protected GUITextureControl 	m_GUIResurrectionsRemaining;
	protected GUILabelControl 	m_GUIResurrectionsText;
	protected float 		m_HighScoreBackHeight;
	protected float 		m_HighScoreBackWidth;
	protected float 		m_HighscoreSizeOffset;
	
	protected GUIButtonControl 	m_IOSButtonOne;
	
	public SmartTexture2D 		m_Logo;
	protected Rect 			m_LogoRect;
	protected float 		m_MainMenuButtonGap;
	protected float 		m_MainMenuButtonHeight;
	protected float 		m_MainMenuButtonStartHeight;
	protected float 		m_MainMenuButtonWidth;
	protected float 		m_MainMenuButtonXPos;
	protected MenuScreenManager m_MenuManager;
	/// <summary>
	/// Holds a MenuSlideFunction delegate. A delegate field defaults to null.
	/// </summary>
	protected MenuSlideFunction	m_MenuSlideFunction;
	protected GUISlider 		m_MusicSlider;
	public AudioSource 		m_MusicSource;
	protected Rect 			m_ScreenRect;
	protected GUISlider 		m_SensitivitySlider;
	protected bool			m_SentFacebookScore			= false;
	public SmartTexture2D 		m_SliderTexture;
	public SmartTexture2D 		m_SliderThumbTexture;
	protected GUISlider		m_SoundSlider;
	public AudioSource 		m_SoundSource;
	public Texture2D		m_StatisticsHeaderTexture;
	
	public GUITouchScroll m_TouchScroll;
	protected bool			m_WasInStore				= false;
	
	public AudioClip 		MainMusic;
	/// <summary>
	/// Static, so one value is shared across all instances and subclasses in the process. It stays
	/// null until some code assigns it.
	/// </summary>
	public static MenuSys 		Instance;
	public GameObject		LensFlareObj;
	public GUIMessageBox 		MessageBox;
	public GUITextureControl 	MinusA;
	public GUITextureControl 	MinusB;
	public GUITextureControl 	MinusC;
	public Texture2D 		MoreCoinsButtonBackTexture;
	public Texture2D 		MoreCoinsButtonBuyTexture;
	public Texture2D 		MoreCoinsCoinIconATexture;
	public Texture2D 		MoreCoinsCoinIconBTexture;
	public Texture2D 		MoreCoinsCoinIconCTexture;
	public Texture2D 		MoreCoinsCoinIconDTexture;
	protected Rect 			MoreCoinsTitleRect;
	public Texture2D 		MoreCoinsTitleTexture;
	public SmartTexture2D 		OptionsHeaderTexture;
	public SmartTexture2D 		OptionsMinus;
	protected Rect 			OptionsMusicRect;
	public SmartTexture2D 		OptionsMusicTexture;
	public SmartTexture2D 		OptionsPlus;
	protected Rect		 	OptionsSensitivityRect;
	public SmartTexture2D 		OptionsSensitivityTexture;
	protected Rect 			OptionsSoundRect;
	public SmartTexture2D OptionsSoundTexture;
	protected Rect 			OptionsTitleRect;
	public GUITexture 		PauseButtonTexture;
	protected Rect 			PauseTitleRect;
	public Texture2D 		PauseTitleTexture;
	public GUITextureControl 	PlusA;
	public GUITextureControl 	PlusB;
	public GUITextureControl 	PlusC;
	
	protected Rect 			ScoreRect;
	protected float scoreRectOffset;
	/// <summary>
	/// Two independent fields: scoreRectOffset starts at the float default of zero, and
	/// scoreRectOffsetBase starts at -140. Assigning one does not change the other.
	/// </summary>
	protected float scoreRectOffsetBase = -140.0f;
	public GUITexture		ScoreTexture;
	public GUISkin 			SkinOptions;
	
	protected Rect 			StatisticsTitleRect;
	public Texture2D 		StatisticsTitleTexture;
	
	/// <summary>
	/// Each store button field is a reference that stays null until an object is created and
	/// assigned. Unity does not serialize these protected fields, so Inspector data cannot fill
	/// them.
	/// </summary>
	protected GUITouchScrollButton	StoreButtonBoost;
	protected GUITouchScrollButton	StoreButtonCoinMultiplier;
	protected GUITouchScrollButton	StoreButtonDoubleJump;
	protected GUITouchScrollButton	StoreButtonInvincibility;
	protected GUITouchScrollButton	StoreButtonMagnet;
	protected GUITouchScrollButton	StoreButtonPermaBoost;
	protected GUITouchScrollButton	StoreButtonPermaDoubleJump;
	protected GUITouchScrollButton	StoreButtonPermaSuperBoost;
	protected GUITouchScrollButton	StoreButtonResurrection;
	protected GUITouchScrollButton	StoreButtonSkinA;
	protected GUITouchScrollButton	StoreButtonSkinB;
	protected GUITouchScrollButton	StoreButtonSkinC;
	protected GUITouchScrollButton	StoreButtonSkinD;
	protected GUITouchScrollButton	StoreButtonSkinE;
	protected GUITouchScrollButton	StoreButtonSkinF;
	protected GUITouchScrollButton	StoreButtonSkinG;
	protected GUITouchScrollButton	StoreButtonSkinH;
	protected GUITouchScrollButton	StoreButtonSkinI;
	protected GUITouchScrollButton	StoreButtonSkinJ;
	protected GUITouchScrollButton	StoreButtonSprint;
	protected GUITouchScrollButton	StoreButtonSuperBoost;
	protected GUITouchScrollButton	StoreButtonSuperResurrection;
	protected GUITouchScrollButton	StoreButtonTimeSlow;
	protected GUITouchScrollButton	StoreButtonTripleValue;
	
	public GranRunStoreIcons 	StoreIconTextures;
	protected Rect 			StoreMoreCoinsRect;
	public GranRunStoreTextures 	StoreTextures;
	protected Rect 			StoreTitleRect;
	
	public GUIStyle 	StyleBackButton;
	public GUIStyle		StyleCoinsText;
	public GUIStyle		StyleDeathReason;
	public GUIStyle		StyleDistanceText;
	public GUIStyle		StyleFacebookButton;
	public GUIStyle		StyleGameOverFacebookButton;
	public GUIStyle		StyleGameOverFacebookNoButton;
	public GUIStyle		StyleGameOverFacebookYesButton;
	public GUIStyle		StyleGameOverMainMenuButton;
	public GUIStyle		StyleGameOverRunButton;
	public GUIStyle		StyleGameOverStatText;
	public GUIStyle		StyleGameOverStoreButton;
	public GUIStyle		StyleGameOverUpgradesAvailable;
	public GUIStyle		StyleGameText;
	public GUIStyle		StyleMainMenuButton;
	public GUIStyle		StyleMenuText;
	public GUIStyle		StyleMoreCoinsButton;
	public GUIStyle 	StyleMoreCoinsBuyButton;
	public GUIStyle 	StyleOptionsButton;
	public GUIStyle		StylePauseButton;
	public GUIStyle		StylePauseNewGameButton;
	public GUIStyle		StylePauseResumeButton;
	public GUIStyle		StylePlayButton;
	public GUIStyle		StyleRunAgainButton;
	public GUIStyle 	StyleScoreRect;
	public GUIStyle 	StyleStatsButton;
	public GUIStyle		StyleStoreButton;
	public GUIStyle		StyleStoreSmallButton;
	
	/// <summary>
	/// Starts at -250, the same as DistanceRectDisplayOffset, but the two are separate fields.
	/// </summary>
	protected float 	ChavBashRectOffset 	= -250.0f;
	/// <summary>
	/// These start as string.Empty rather than null, so their Length can be read or they can be
	/// concatenated before any other value is set.
	/// </summary>
	protected string 	coins 			= string.Empty;
	protected string 	m_CoinCountString 	= string.Empty;
	protected string 	score 			= string.Empty;
	
	/// <summary>
	/// The initializer runs once, when the component object is constructed, and reads Screen.height
	/// at that moment. For example, a 768-pixel-high screen gives 768 × 3.0 = 2304. A later
	/// resolution change does not update the stored value.
	/// </summary>
	protected float		m_BackBarSpeed = Screen.height * 3.0f;
	protected float m_ArrowHeight;
	protected float m_ArrowOffset;
	protected float m_ArrowWidth;
	protected float m_ArrowXPos;
	protected float m_ButtonHeight;
	protected float m_ButtonWidth;
	protected float m_ButtonXPos;
	/// <summary>
	/// An int counter that defaults to zero.
	/// </summary>
	protected int m_UpgradesAvailable;
	
	protected GUIButtonControl		m_ControlBackButton;
	protected GUILabelControl		m_CharacterUnlockLabel;
	protected GUIButtonControl		m_ControlMoreCoinsButton;
	public Texture2D m_DistanceBackTexture;
	/// <summary>
	/// Public, so Unity serializes it, and a value saved with the scene or prefab replaces this
	/// false initializer. Any component holding a reference can also read or set it directly.
	/// </summary>
	public bool		m_FacebookPopupOpen			= false;
	protected Texture2D m_FadeTexture;
	/// <summary>
	/// Starts at 1 rather than the float default of zero.
	/// </summary>
	protected float storeTimer = 1;
	
	protected csTempleRun		templeRunobject;
	public 	Texture2D 		UpArrow;
	protected float 	m_UpArrowYPos;
	/// <summary>
	/// Starts true, unlike the other flags in this class, which start false.
	/// </summary>
	protected bool		arrowsUp = true;
}
