/*
 * Base class that gives GUI scripts such as GamePlayGUI their shared look: fixed strings, colors,
 * screen-scaled font sizes, ready-made GUIStyles, textures and audio clips. Every asset getter
 * calls Resources.Load on each access and keeps the result in a field only until the next call, so
 * callers inside OnGUI load each frame. Screen metrics are read live from Screen on each get and
 * stored in static fields shared by all instances. adjustFontSizeToDifferentScreen combines both
 * metrics to scale the base sizes.
 */
using UnityEngine;

public class GamePlayUniversal : MonoBehaviour
{
	//GUI Properties Section
	
    //Universal Gui Section
    //Screen Properties
    private static float _screenDPI;
	/// <summary>
	/// Static, so every subclass instance shares the last value any getter computed.
	/// </summary>
	private static float _screenRatio;
	
	//Font Properties
	private Font _buttonFont;
	
	//Color Properties
	private Color32 _whiteColor = Color.white;
	/// <summary>
	/// Hex RGB with no leading '#'.
	/// </summary>
	private string _orangeColor = "FF6600";
	
	//Font Size Properties
	private int _buttonStringSize = 35;
	/// <summary>
	/// Base font sizes, scaled only when read through the matching *StringSize property; the style
	/// getters use _buttonStringSize unscaled.
	/// </summary>
	private int _headerStringSize = 55;
	private int _infoStringSize = 45;
	private int _gamePlayStringSize = 45;
	private int _propertiesStringSize = 22;
	private int _propertiesWindowStringSize = 27;
	
	//String Properties
	private string _resumeGameString = "RESUME";
	private string _restartGameString = "RESTART";
	private string _exitGameString = "EXIT";
	
	//Style Properties
	private GUIStyle _middleCenterStyle;
	private GUIStyle _middleLeftStyle;
	
	//Texture Properties
	private Texture2D _warnWindowTexture;
	private Texture2D _moneyTexture;
	private Texture2D _warnButtonTexture;
	private Texture2D _warnButtonClickedTexture;
	private Texture2D _gameUserPropertiesBGTexture;
	private Texture2D _healthTexture;
	private Texture2D _pauseButtonTexture;
	private Texture2D _pauseButtonClickedTexture;
	private Texture2D _healthProgressTexture;
	
	private Texture2D _machineGunFireTexture;
	private Texture2D _missileFireTexture;
	private Texture2D _guidedMissileFireTexture;
	private Texture2D _machineGunTempTexture;
	private Texture2D _weaponAmmoTexture;
	private Texture2D _machineGunNormalTempTexture;
	private Texture2D _machineGunHighTempTexture;
	
	//Audio Properties
	private AudioClip _buttonClickAudio;
	private AudioClip _backButtonAudio;

    //Screen DPI Property
    public float ScreenDPI
    {
        // Reads Screen.dpi on every get, so a value stored by the setter lasts only until the next
        // read.
        get
        {
            _screenDPI = Screen.dpi;
            return _screenDPI;
        }
        set
        {
            _screenDPI = value;
        }
    }
	
	//Screen Ratio Property
	public float ScreenRatio
	{
		get
		{
			// Rounded to two decimals so common aspect ratios compare exactly: 1920x1080 gives
			// 1.777..., stored as 1.78, the same as rounded 16/9.
			_screenRatio = (float)System.Math.Round((float)Screen.width / (float)Screen.height, 2);
			return _screenRatio;
		}
		set
		{
			// The stored value is overwritten on the next get, as with ScreenDPI.
			_screenRatio = value;
		}
	}
	
    //Rectangle adjustment methods
	public Rect adjustRectToDifferentScreen (Rect oldRect)
	{
		var newRect = oldRect;
		
		float ratio = 1.0f;
		
		if(ScreenRatio == (float)System.Math.Round(16f / 9f, 2))
		{
			ratio = 1.0f;
		}
		else if(ScreenRatio == (float)System.Math.Round(3f / 2f, 2))
		{
			ratio = 1 / ScreenRatio;
		}
		else if(ScreenRatio == (float)System.Math.Round(4f / 3f, 2))
		{
			ratio = 1 / ScreenRatio;
		}
		
		newRect = new Rect(oldRect.x, oldRect.y, oldRect.width, oldRect.height);
		return newRect;
	}
	
    //FontSize adjustment methods
    public int adjustFontSizeToDifferentScreen(int oldFontSize)
    {
        // DPI is taken relative to 264, so 264 dpi gives 1 and 528 dpi gives 2.
        float realDPI = ScreenDPI / 264f;

        float changedDpi = 1.0f;

        // Only the third branch, realDPI above 1 on a screen larger than 727040 pixels, enlarges
        // fonts. Every other case uses the negative factor -727040 / pixel count, which shrinks
        // them, more so on small screens.
        if (realDPI <= 1 && 727040 < (Screen.height * Screen.width))
        {
            changedDpi = -727040f / (Screen.height * Screen.width);
        }
        else if (realDPI < 1 && 727040 > (Screen.height * Screen.width))
        {
            changedDpi = -727040f / (Screen.height * Screen.width);
        }
        else if (realDPI > 1 && 727040 < (Screen.height * Screen.width))
        {
            changedDpi = ((Screen.height * Screen.width) / 727040f);
        }
        else if (realDPI == 1)
        {
            changedDpi = -727040f / (Screen.height * Screen.width);
        }
        else
        {
            changedDpi = -727040f / (Screen.height * Screen.width);
        }

        // Worked example with base 35 on 1920x1080 (2073600 pixels): at 264 dpi the factor is
        // about -0.351, giving (int)(35 - 1.40) = 33; at 528 dpi it is about 2.852, giving
        // (int)(35 + 22.8) = 57. A DPI of 0 zeroes the term and keeps 35. The cast truncates
        // toward zero.
        int newFontSize = (int)(oldFontSize + 4 * realDPI * changedDpi);

        return newFontSize;
    }

    //Color Properties
	public Color32 WhiteColor
	{
		get
		{
			return _whiteColor;
		}
	}
	
	public string OrangeColor
	{
		get
		{
			return _orangeColor;
		}
	}
	
	//Font Properties
	public Font ButtonFont
	{
		get
		{
			// Loaded on every get; the result is null if the asset is missing or is not a Font.
			_buttonFont = Resources.Load("Fonts/Capture_it") as Font;
			return _buttonFont;
		}
	}
	
	//Font Size Properties
    public int ButtonStringSize
    {
        get
        {
            // Each read recomputes the scaled size from the current screen.
            return adjustFontSizeToDifferentScreen(_buttonStringSize);
        }
    }

    public int HeaderStringSize
    {
        get
        {
            return adjustFontSizeToDifferentScreen(_headerStringSize);
        }
    }

    public int InfoStringSize
    {
        get
        {
            return adjustFontSizeToDifferentScreen(_infoStringSize);
        }
    }

    public int GamePlayStringSize
    {
        get
        {
            return adjustFontSizeToDifferentScreen(_gamePlayStringSize);
        }
    }

    public int PropertiesStringSize
    {
        get
        {
            return adjustFontSizeToDifferentScreen(_propertiesStringSize);
        }
    }

    public int PropertiesWindowStringSize
    {
        get
        {
            return adjustFontSizeToDifferentScreen(_propertiesWindowStringSize);
        }
    }
	
	//Style Properties
	public GUIStyle MiddleCenterStyle
	{
		get
		{
			// Builds a new style on every get, so callers may change it freely without touching
			// anyone else's style; its font size is the unscaled button size.
			_middleCenterStyle = new GUIStyle();
			_middleCenterStyle.font = ButtonFont;
			_middleCenterStyle.alignment = TextAnchor.MiddleCenter;
			_middleCenterStyle.fontSize = _buttonStringSize;
			_middleCenterStyle.normal.textColor = WhiteColor;
			return _middleCenterStyle;
		}
	}
	
	public GUIStyle MiddleLeftStyle
	{
		get
		{
			// Built the same way as MiddleCenterStyle but left-aligned, and also a new instance on
			// each get.
			_middleLeftStyle = new GUIStyle();
			_middleLeftStyle.font = ButtonFont;
			_middleLeftStyle.alignment = TextAnchor.MiddleLeft;
			_middleLeftStyle.fontSize = _buttonStringSize;
			_middleLeftStyle.normal.textColor = WhiteColor;
			return _middleLeftStyle;
		}
	}
	
	//String Properties
	public string ResumeGameString
	{
		get
		{
			return _resumeGameString;
		}
	}
	
	public string RestartGameString
	{
		get
		{
			return _restartGameString;
		}
	}
	
	public string ExitGameString
	{
		get
		{
			return _exitGameString;
		}
	}
	
	//Texture Properties
	public Texture2D WarnWindowTexture
	{
		get
		{
			// Texture getters load by path on every access and yield null when the path is missing
			// or is not a Texture2D.
			_warnWindowTexture = Resources.Load("Texture/WarnWindow/WarnWindowTexture") as Texture2D;
			return _warnWindowTexture;
		}
	}
	
	public Texture2D MoneyTexture
	{
		get
		{
			_warnWindowTexture = Resources.Load("Texture/Coin") as Texture2D;
			return _warnWindowTexture;
		}
	}
	
	public Texture2D WarnButtonTexture
	{
		get
		{
			_warnWindowTexture = Resources.Load("Texture/Button/Button") as Texture2D;
			return _warnWindowTexture;
		}
	}
	
	public Texture2D WarnButtonClickedTexture
	{
		get
		{
			_warnWindowTexture = Resources.Load("Texture/Button/ButtonClicked") as Texture2D;
			return _warnWindowTexture;
		}
	}
	
	public Texture2D GameUserPropertiesBGTexture
	{
		get
		{
			_gameUserPropertiesBGTexture = Resources.Load("Texture/GamePlay/GameUserProperties") as Texture2D;
			return _gameUserPropertiesBGTexture;
		}
	}
	
	public Texture2D HealthTexture
	{
		get
		{
			_healthTexture = Resources.Load("Texture/GamePlay/health") as Texture2D;
			return _healthTexture;
		}
	}
	
	public Texture2D PauseButtonTexture
	{
		get
		{
			_pauseButtonTexture = Resources.Load("Texture/GamePlay/pauseButton") as Texture2D;
			return _pauseButtonTexture;
		}
	}
	
	public Texture2D PauseButtonClickedTexture
	{
		get
		{
			_pauseButtonClickedTexture = Resources.Load("Texture/GamePlay/pauseButtonClicked") as Texture2D;
			return _pauseButtonClickedTexture;
		}
	}
	
	public Texture2D HealthProgressTexture
	{
		get
		{
			_healthProgressTexture = Resources.Load("Texture/GamePlay/healthProgress") as Texture2D;
			return _healthProgressTexture;
		}
	}
	
	public Texture2D machineGunFireTexture
	{
		get
		{
			_machineGunFireTexture = Resources.Load("Texture/GamePlay/machineGunButton") as Texture2D;
			return _machineGunFireTexture;
		}
	}
	
	public Texture2D missileFireTexture
	{
		get
		{
			_missileFireTexture = Resources.Load("Texture/GamePlay/missileTexture") as Texture2D;
			return _missileFireTexture;
		}
	}
	
	public Texture2D guidedMissileFireTexture
	{
		get
		{
			_guidedMissileFireTexture = Resources.Load("Texture/GamePlay/guidedMissileButton") as Texture2D;
			return _guidedMissileFireTexture;
		}
	}
	
	public Texture2D machineGunTempTexture
	{
		get
		{
			_machineGunTempTexture = Resources.Load("Texture/GamePlay/machineGunTempText") as Texture2D;
			return _machineGunTempTexture;
		}
	}
	
	public Texture2D weaponAmmoTexture
	{
		get
		{
			_weaponAmmoTexture = Resources.Load("Texture/GamePlay/ammoTexture") as Texture2D;
			return _weaponAmmoTexture;
		}
	}
	
	public Texture2D machineGunNormalTempTexture
	{
		get
		{
			_machineGunNormalTempTexture = Resources.Load("Texture/GamePlay/hotBullet") as Texture2D;
			return _machineGunNormalTempTexture;
		}
	}
	
	public Texture2D machineGunHighTempTexture
	{
		get
		{
			_machineGunHighTempTexture = Resources.Load("Texture/GamePlay/veryHotBullet") as Texture2D;
			return _machineGunHighTempTexture;
		}
	}
	
	
	//Audio Properties
	public AudioClip ButtonClickAudio
	{
		get
		{
			// Audio clips are loaded on each get as well; GamePlayGUI passes them straight to
			// PlayOneShot.
			_buttonClickAudio = Resources.Load("Audio/ButtonClickAudio") as AudioClip;
			return _buttonClickAudio;
		}
	}
	
	public AudioClip BackButtonAudio
	{
		get
		{
			_backButtonAudio = Resources.Load("Audio/BackButtonAudio") as AudioClip;
			return _backButtonAudio;
		}
	}
}
