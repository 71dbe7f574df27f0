/*
 * Central store of GUI settings for a Unity immediate-mode interface: screen metrics, font sizes,
 * rectangles, styles, fixed UI strings, and textures, a font and audio clips loaded from
 * Resources. Screen-dependent values such as DPI, aspect ratio, ad height and the warning window
 * rect are recomputed from Screen on every read. Each asset getter calls Resources.Load again on
 * every access and keeps the latest result in its private field. Scaled font sizes pass fixed base
 * sizes through adjustFontSizeToDifferentScreen, which combines DPI measured against 264 with
 * pixel area measured against 640×1136. Static fields are shared by all instances, so a value set
 * through one component is seen by every other, and OnDestroy unloads the cached assets it lists
 * before asking Unity to release unused ones.
 */
using System;
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets Unity call OnDestroy for the asset cleanup; none of the getters
/// depend on the component being enabled.
/// </summary>
public class GUIUniversal : MonoBehaviour
{

    /// <summary>
    /// Static backing fields belong to the class rather than to one component, so every
    /// GUIUniversal in every loaded scene reads and writes the same values.
    /// </summary>
    private static float _screenDPI;
    private static float _screenRatio;
    private static int _adSize;
    private static bool _adOnScreen;

    /// <summary>
    /// Color.white converts implicitly to a Color32 with all four channels at 255.
    /// </summary>
    private Color32 _whiteColor = Color.white;
    /// <summary>
    /// Held as six hex digits of text rather than as a Color, so callers have to format it
    /// themselves wherever a colour string is accepted.
    /// </summary>
    private string _orangeColor = "FF6600";
    private Font _buttonFont;
    /// <summary>
    /// Base font sizes before screen scaling; the *StringSize getters run them through
    /// adjustFontSizeToDifferentScreen, while the warning-window and middle-aligned styles use
    /// _buttonStringSize of 35 unchanged.
    /// </summary>
    private int _buttonStringSize = 35;
    private int _headerStringSize = 55;
    private int _infoStringSize = 45;
    private int _gamePlayStringSize = 45;
    private int _propertiesStringSize = 22;
    private int _propertiesWindowStringSize = 27;
    /// <summary>
    /// Static, not scaled, and 0 until some caller sets it.
    /// </summary>
    private static int _warnButtonStringSize;

    private Rect _bottomAdRect;
    private Rect _warnWindowRect;
    private Rect _noButtonRect;
    private Rect _yesButtonRect;
    /// <summary>
    /// Evaluated once when the component is constructed: full screen width and a thirtieth of the
    /// height, e.g. 37.87 for a 1136-pixel-high screen; it is not updated if the resolution or
    /// orientation changes later.
    /// </summary>
    private Rect _topLineRect = new Rect(0, 0, Screen.width, Screen.height / 30f);
    /// <summary>
    /// Static, so next, back and bottom-line rects set by one screen stay in place for the next one
    /// that reads them.
    /// </summary>
    private static Rect _nextButtonRect;
    private static Rect _backButtonRect;
    private static Rect _bottomLineRect;

    private GUIStyle _warnWindowStyle;
    private GUIStyle _middleCenterStyle;
    private GUIStyle _middleRightStyle;
    private GUIStyle _middleLeftStyle;
    private GUIStyle _nextButtonStyle;

    /// <summary>
    /// Each asset field only caches the last object its getter loaded; OnDestroy passes these
    /// references to Resources.UnloadAsset.
    /// </summary>
    private Texture2D _warnWindowTexture;
    private Texture2D _warnButtonTexture;
    private Texture2D _warnButtonClickedTexture;
    private Texture2D _backButtonTexture;
    private Texture2D _backButtonClickedTexture;
    private Texture2D _nextButtonTexture;
    private Texture2D _nextButtonClickedTexture;
    private Texture2D _moneyTexture;
    private Texture2D _plusTexture;
    private Texture2D _plusClickedTexture;
    private Texture2D _progressTexture;
    private Texture2D _fullProgressTexture;
    private Texture2D _upgradeProgressTexture;
    private Texture2D _propertiesAreaTexture;
    private Texture2D _bottomLineTexture;
    private Texture2D _bottomLine2Texture;
    private Texture2D _topLineTexture;
    private Texture2D _moneyBGTexture;
    private Texture2D _weaponBottomBGTexture;
    private Texture2D _weaponTopBGTexture;
    private Texture2D _facebookLikeTexture;
    private Texture2D _twitterFollowTexture;
    private Texture2D _gameUserPropertiesBGTexture;
    private Texture2D _healthTexture;
    private Texture2D _pauseButtonTexture;
    private Texture2D _pauseButtonClickedTexture;
    private Texture2D _healthProgressTexture;
    private Texture2D _facebookShareTexture;
    private Texture2D _facebookShareClickedTexture;
    private Texture2D _twitterShareTexture;
    private Texture2D _twitterShareClickedTexture;
    private Texture2D _gameOverBGTexture;

    private AudioClip _doorAudio;
    private AudioClip _buttonClickAudio;
    private AudioClip _backButtonAudio;
    private AudioClip _buyAudio;

    /// <summary>
    /// Fixed strings with getters only, so the initializers here are the only place to change them.
    /// </summary>
    private string _firstSceneName = "firstScene";
    private string _gameModeSelectionSceneName = "gameModeSelection";
    private string _gameSceneLoaderSceneName = "sceneLoader";
    private string _backString = "BACK";
    private string _buyString = "BUY";
    private string _playString = "PLAY";
    private string _nextString = "NEXT";
    private string _yesString = "YES";
    private string _noString = "NO";
    private string _addCashString = "ADD CASH";
    private string _speedString = "SPEED";
    private string _steeringString = "STEERING";
    private string _armorString = "ARMOR";
    private string _notAvailableString = "N/A";
    private string _missileContainerString = "MISSILE CONTAINER";
    private string _guidedMissileContainerString = "GUIDED MISSILE CONTAINER";
    private string _resumeGameString = "RESUME";
    private string _restartGameString = "RESTART";
    private string _exitGameString = "EXIT";

    public float ScreenDPI
    {
        get
        {
            // Screen.dpi is read on every access, so a value stored through the setter lasts only
            // until the next get; Unity reports 0 when it cannot determine the DPI.
            _screenDPI = Screen.dpi;
            return _screenDPI;
        }
        set
        {
            _screenDPI = value;
        }
    }
    public float ScreenRatio
    {
        get
        {
            // Rounded to two decimals so the exact equality tests in adjustRectToDifferentScreen
            // can match, e.g. 1920/1080 = 1.7777… becomes 1.78 and 2048/1536 becomes 1.33.
            _screenRatio = (float)Math.Round(((float)Screen.width / (float)Screen.height), 2);

            return _screenRatio;
        }
        set
        {
            _screenRatio = value;
        }
    }
    public int AdSize
    {
        get
        {
            // Only the exact 1024×768 landscape resolution gets 50; 768×1024 or any other size
            // gets 100. The getter never reads _adSize.
            if (Screen.width == 1024 && Screen.height == 768)
            {
                return 50;
            }
            else
            {
                return 100;
            }
        }
        set
        {
            _adSize = value;
        }
    }
    /// <summary>
    /// Static flag, so whether an ad is showing is shared by every instance.
    /// </summary>
    public bool AdOnScreen
    {
        get
        {
            return _adOnScreen;
        }
        set
        {
            _adOnScreen = value;
        }
    }

    /// <summary>
    /// Classifies the screen by its rounded aspect: 1.78 keeps ratio at 1, while 1.5 and 1.33 set
    /// it to the inverse aspect (about 0.667 and 0.752). Any other aspect leaves ratio at 1. The
    /// returned Rect carries oldRect's x, y, width and height.
    /// </summary>
    public Rect adjustRectToDifferentScreen(Rect oldRect)
    {
        Rect newRect = oldRect;
        float ratio = 1;
        float valueSubtractedFromHeight = 1;

        // The reference value is rounded and cast exactly like ScreenRatio, so float equality
        // compares like with like (1.78 == 1.78).
        if (ScreenRatio == (float)Math.Round(1.7777777910232544, 2))
        {
            ratio = 1;// 16:9
        }
        else if (ScreenRatio == (float)Math.Round(1.5, 2))
        {
            ratio = 1 / ScreenRatio;// 3 :2 
        }
        else if (ScreenRatio == (float)Math.Round(1.3333333730697632, 2))
        {
            ratio = 1 / ScreenRatio;// 4:3
        }

        newRect = new Rect(oldRect.x, oldRect.y, oldRect.width, oldRect.height);

        return newRect;
    }
    /// <summary>
    /// Adds 4 × ppi × ratio to the base size and truncates the result, where ppi is DPI/264 and
    /// ratio depends on the screen's pixel area compared with 640×1136 = 727,040 pixels. When DPI
    /// is 0, ppi is 0 and the size comes back unchanged whatever branch runs.
    /// </summary>
    public int adjustFontSizeToDifferentScreen(int oldFontSize)
    {
        // 264 DPI gives ppi 1, 132 gives 0.5 and 396 gives 1.5; the 4 × ppi factor is the largest
        // possible adjustment before ratio scales it.
        float ppi = (ScreenDPI / 264);
        float ratio = 1;

        // Low-DPI screens with more pixels than the reference get a negative ratio of
        // -727040/area, whose size is below 1, so the font shrinks by less than 4 × ppi; smaller
        // low-DPI screens below get a ratio below -1 and shrink more.
        if (ppi <= 1 && (640 * 1136f) < (Screen.height * Screen.width))
        {
            ratio = (-(640 * 1136f) / (Screen.height * Screen.width));
        }
        else if (ppi < 1 && (640 * 1136f) > (Screen.height * Screen.width))
        {
            ratio = (-(640 * 1136f) / (Screen.height * Screen.width));
        }
        else if (ppi > 1 && ((640 * 1136) * 1.5f) < (Screen.height * Screen.width))
        {
            ratio = ((Screen.height * Screen.width) * 0.9f / (640 * 1136f));
        }
        else if (ppi > 1 && (640 * 1136f) < (Screen.height * Screen.width))
        {
            ratio = (640 * 1136f) / (Screen.height * Screen.width);
        }
        else if (ppi == 1)
        {
            ratio = (-(640 * 1136f) / (Screen.height * Screen.width));
        }
        else
        {
            ratio = (-(640 * 1136f) / (Screen.height * Screen.width));
        }

        // The int cast truncates toward zero. For example, 1024×768 = 786,432 pixels at 132 DPI
        // takes the first branch: ppi 0.5 and ratio ≈ -0.9245, so 35 - 1.849 = 33.15 → 33.
        int newFontSize = (int)(oldFontSize + ((4 * ppi) * ratio));

        return newFontSize;
    }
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
    public Font ButtonFont
    {
        get
        {
            // Loads on every access rather than reusing _buttonFont; Resources.Load yields null
            // for a missing path, and the as-cast yields null for a non-Font asset.
            _buttonFont = Resources.Load("Fonts/Capture_it") as Font;
            return _buttonFont;
        }
    }
    public int ButtonStringSize
    {
        get
        {
            // Recomputed on each read from the live Screen values, so the result follows
            // resolution or DPI changes while the caller keeps the same base size.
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
    public int WarnButtonStringSize
    {
        get
        {
            return _warnButtonStringSize;
        }
        set
        {
            _warnButtonStringSize = value;
        }
    }

    public Rect BottomAdRect
    {
        get
        {
            return _bottomAdRect;
        }
        set
        {
            _bottomAdRect = value;
        }
    }
    public Rect WarnWindowRect
    {
        get
        {
            // Half the screen width and four ninths of its height, centred. On 1136×640 this gives
            // width 568 and height 284.44, at x 284 and y 177.78.
            float height = Screen.height * 4f / 9f;
            // Screen.width / 2 is integer division before conversion to float, so an odd width
            // such as 1125 gives 562, not 562.5.
            float width = Screen.width / 2;
            return new Rect(Screen.width / 2 - width / 2, Screen.height / 2 - height / 2, width, height);
        }
    }
    public Rect NoButtonRect
    {
        get
        {
            return _noButtonRect;
        }
        set
        {
            _noButtonRect = value;
        }
    }
    public Rect YesButtonRect
    {
        get
        {
            return _yesButtonRect;
        }
        set
        {
            _yesButtonRect = value;
        }
    }
    public Rect TopLineRect
    {
        get
        {
            return _topLineRect;
        }
    }
    public Rect NextButtonRect
    {
        get
        {
            return _nextButtonRect;
        }
        set
        {
            _nextButtonRect = value;
        }
    }
    public Rect BackButtonRect
    {
        get
        {
            return _backButtonRect;
        }
        set
        {
            _backButtonRect = value;
        }
    }
    public Rect BottomLineRect
    {
        get
        {
            return _bottomLineRect;
        }
        set
        {
            _bottomLineRect = value;
        }
    }

    public GUIStyle WarnWindowStyle
    {
        get
        {
            // Builds a new GUIStyle and reloads the font on every read, so changes a caller makes
            // to a returned style do not carry over to the next read. The font size here is the
            // unscaled 35.
            _warnWindowStyle = new GUIStyle();
            _warnWindowStyle.font = ButtonFont;
            _warnWindowStyle.normal.textColor = WhiteColor;
            _warnWindowStyle.active.textColor = WhiteColor;
            _warnWindowStyle.alignment = TextAnchor.MiddleCenter;
            _warnWindowStyle.fontSize = _buttonStringSize;

            return _warnWindowStyle;
        }
    }
    public GUIStyle MiddleCenterStyle
    {
        get
        {
            // Same construction as the other styles, differing only in alignment; only
            // normal.textColor is set, so other states keep GUIStyle defaults.
            _middleCenterStyle = new GUIStyle();
            _middleCenterStyle.font = ButtonFont;
            _middleCenterStyle.alignment = TextAnchor.MiddleCenter;
            _middleCenterStyle.fontSize = _buttonStringSize;
            _middleCenterStyle.normal.textColor = WhiteColor;

            return _middleCenterStyle;
        }
    }
    public GUIStyle MiddleRightStyle
    {
        get
        {
            _middleRightStyle = new GUIStyle();
            _middleRightStyle.font = ButtonFont;
            _middleRightStyle.alignment = TextAnchor.MiddleRight;
            _middleRightStyle.fontSize = _buttonStringSize;
            _middleRightStyle.normal.textColor = WhiteColor;

            return _middleRightStyle;
        }
    }
    public GUIStyle MiddleLeftStyle
    {
        get
        {
            _middleLeftStyle = new GUIStyle();
            _middleLeftStyle.font = ButtonFont;
            _middleLeftStyle.alignment = TextAnchor.MiddleLeft;
            _middleLeftStyle.fontSize = _buttonStringSize;
            _middleLeftStyle.normal.textColor = WhiteColor;

            return _middleLeftStyle;
        }
    }
    public GUIStyle NextButtonStyle
    {
        get
        {
            _nextButtonStyle = new GUIStyle();
            _nextButtonStyle.font = ButtonFont;
            _nextButtonStyle.normal.textColor = WhiteColor;
            _nextButtonStyle.active.textColor = WhiteColor;
            _nextButtonStyle.alignment = TextAnchor.MiddleCenter;
            // The only style built here that uses the screen-scaled ButtonStringSize instead of
            // the raw base size.
            _nextButtonStyle.fontSize = ButtonStringSize;

            return _nextButtonStyle;
        }
    }

    public string FirstSceneName
    {
        get
        {
            return _firstSceneName;
        }
    }
    public string GameModeSelectionSceneName
    {
        get
        {
            return _gameModeSelectionSceneName;
        }
    }
    public string GameSceneLoaderSceneName
    {
        get
        {
            return _gameSceneLoaderSceneName;
        }
    }
    public string BackString
    {
        get
        {
            return _backString;
        }
    }
    public string BuyString
    {
        get
        {
            return _buyString;
        }
    }
    public string PlayString
    {
        get
        {
            return _playString;
        }
    }
    public string NextString
    {
        get
        {
            return _nextString;
        }
    }
    public string YesString
    {
        get
        {
            return _yesString;
        }
    }
    public string NoString
    {
        get
        {
            return _noString;
        }
    }
    public string AddCashString
    {
        get
        {
            return _addCashString;
        }
    }
    public string SpeedString
    {
        get
        {
            return _speedString;
        }
    }
    public string SteeringString
    {
        get
        {
            return _steeringString;
        }
    }
    public string ArmorString
    {
        get
        {
            return _armorString;
        }
    }
    public string NotAvailableString
    {
        get
        {
            return _notAvailableString;
        }
    }
    public string MissileContainerString
    {
        get
        {
            return _missileContainerString;
        }
    }
    public string GuidedMissileContainerString
    {
        get
        {
            return _guidedMissileContainerString;
        }
    }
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

    public Texture2D WarnWindowTexture
    {
        get
        {
            // Each read reloads from Resources and overwrites the field, so the field always holds
            // the most recently returned texture, which OnDestroy then unloads.
            _warnWindowTexture = Resources.Load("Texture/WarnWindow/WarnWindowTexture") as Texture2D;
            return _warnWindowTexture;
        }
    }
    public Texture2D WarnButtonTexture
    {
        get
        {
            _warnButtonTexture = Resources.Load("Texture/Button/Button") as Texture2D;
            return _warnButtonTexture;
        }
    }
    public Texture2D WarnButtonClickedTexture
    {
        get
        {
            _warnButtonClickedTexture = Resources.Load("Texture/Button/ButtonClicked") as Texture2D;
            return _warnButtonClickedTexture;
        }
    }
    public Texture2D BackButtonTexture
    {
        get
        {
            _backButtonTexture = Resources.Load("Texture/Button/BackButton") as Texture2D;
            return _backButtonTexture;
        }
    }
    public Texture2D BackButtonClickedTexture
    {
        get
        {
            _backButtonClickedTexture = Resources.Load("Texture/Button/BackButtonClicked") as Texture2D;
            return _backButtonClickedTexture;
        }
    }
    public Texture2D NextButtonTexture
    {
        get
        {
            _nextButtonTexture = Resources.Load("Texture/Button/NextButton") as Texture2D;
            return _nextButtonTexture;
        }
    }
    public Texture2D NextButtonClickedTexture
    {
        get
        {
            _nextButtonClickedTexture = Resources.Load("Texture/Button/NextClickedButton") as Texture2D;
            return _nextButtonClickedTexture;
        }
    }
    public Texture2D MoneyTexture
    {
        get
        {
            _moneyTexture = Resources.Load("Texture/Coin") as Texture2D;
            return _moneyTexture;
        }
    }
    public Texture2D PlusTexture
    {
        get
        {
            _plusTexture = Resources.Load("Texture/Button/plusNormal") as Texture2D;
            return _plusTexture;
        }
    }
    public Texture2D PlusClickedTexture
    {
        get
        {
            _plusClickedTexture = Resources.Load("Texture/Button/plusClicked") as Texture2D;
            return _plusClickedTexture;
        }
    }
    public Texture2D ProgressTexture
    {
        get
        {
            _progressTexture = Resources.Load("Texture/Progres/progress") as Texture2D;
            return _progressTexture;
        }
    }
    public Texture2D FullProgressTexture
    {
        get
        {
            _fullProgressTexture = Resources.Load("Texture/Progres/fullProgress") as Texture2D;
            return _fullProgressTexture;
        }
    }
    public Texture2D UpgradeProgressTexture
    {
        get
        {
            _upgradeProgressTexture = Resources.Load("Texture/Progres/upgradeProgress") as Texture2D;
            return _upgradeProgressTexture;
        }
    }
    public Texture2D PropertiesAreaTexture
    {
        get
        {
            _propertiesAreaTexture = Resources.Load("Texture/PlaneSelection/planePropertiesBG") as Texture2D;
            return _propertiesAreaTexture;
        }
    }
    public Texture2D BottomLineTexture
    {
        get
        {
            _bottomLineTexture = Resources.Load("Texture/BottomLine/bottomLine") as Texture2D;
            return _bottomLineTexture;
        }
    }
    public Texture2D BottomLine2Texture
    {
        get
        {
            _bottomLine2Texture = Resources.Load("Texture/BottomLine/bottomLine2") as Texture2D;
            return _bottomLine2Texture;
        }
    }
    public Texture2D TopLineTexture
    {
        get
        {
            _topLineTexture = Resources.Load("Texture/BottomLine/topLine") as Texture2D;
            return _topLineTexture;
        }
    }
    public Texture2D MoneyBGTexture
    {
        get
        {
            _moneyBGTexture = Resources.Load("Texture/PlaneSelection/moneyBG") as Texture2D;
            return _moneyBGTexture;
        }
    }
    public Texture2D WeaponBottomBGTexture
    {
        get
        {
            // A texture assigned through the setter is replaced by the next get, so it reaches
            // OnDestroy only if no read happens in between.
            _weaponBottomBGTexture = Resources.Load("Texture/WeaponSelection/weaponBottom") as Texture2D;
            return _weaponBottomBGTexture;
        }
        set
        {
            _weaponBottomBGTexture = value;
        }
    }
    public Texture2D WeaponTopBGTexture
    {
        get
        {
            _weaponTopBGTexture = Resources.Load("Texture/WeaponSelection/weaponTop") as Texture2D;
            return _weaponTopBGTexture;
        }
        set
        {
            _weaponTopBGTexture = value;
        }
    }
    public Texture2D FacebookLikeTexture
    {
        get
        {
            _facebookLikeTexture = Resources.Load("Texture/Social/facebookLike") as Texture2D;
            return _facebookLikeTexture;
        }
    }
    public Texture2D TwitterFollowTexture
    {
        get
        {
            _twitterFollowTexture = Resources.Load("Texture/Social/twitter") as Texture2D;
            return _twitterFollowTexture;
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
    public Texture2D FacebookShareTexture
    {
        get
        {
            _facebookShareTexture = Resources.Load("Texture/Social/facebookShare") as Texture2D;
            return _facebookShareTexture;
        }
    }
    public Texture2D FacebookShareClickedTexture
    {
        get
        {
            _facebookShareClickedTexture = Resources.Load("Texture/Social/facebookShareClicked") as Texture2D;
            return _facebookShareClickedTexture;
        }
    }
    public Texture2D TwitterShareTexture
    {
        get
        {
            _twitterShareTexture = Resources.Load("Texture/Social/twitterShare") as Texture2D;
            return _twitterShareTexture;
        }
    }
    public Texture2D TwitterShareClickedTexture
    {
        get
        {
            _twitterShareClickedTexture = Resources.Load("Texture/Social/twitterShareClicked") as Texture2D;
            return _twitterShareClickedTexture;
        }
    }
    public Texture2D GameOverBGTexture
    {
        get
        {
            _gameOverBGTexture = Resources.Load("Texture/GameOver/GameOverBGTexture") as Texture2D;
            return _gameOverBGTexture;
        }
    }

    public AudioClip DoorAudio
    {
        get
        {
            // Audio clips follow the same reload-and-cache pattern as the textures; a missing clip
            // or one of the wrong type comes back null.
            _doorAudio = Resources.Load("Audio/DoorAudio") as AudioClip;
            return _doorAudio;
        }
    }
    public AudioClip ButtonClickAudio
    {
        get
        {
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
    public AudioClip BuyAudio
    {
        get
        {
            _buyAudio = Resources.Load("Audio/BuyAudio") as AudioClip;
            return _buyAudio;
        }
    }

    /// <summary>
    /// Unloads by reference only the assets named below, using whatever object each field last
    /// received from its getter.
    /// </summary>
    void OnDestroy()
    {
        Resources.UnloadAsset(_buyAudio);
        Resources.UnloadAsset(_backButtonAudio);
        Resources.UnloadAsset(_healthProgressTexture);
        Resources.UnloadAsset(_warnButtonTexture);
        Resources.UnloadAsset(_warnButtonClickedTexture);
        Resources.UnloadAsset(_backButtonClickedTexture);
        Resources.UnloadAsset(_backButtonTexture);
        Resources.UnloadAsset(_bottomLine2Texture);
        Resources.UnloadAsset(_bottomLineTexture);
        Resources.UnloadAsset(_facebookLikeTexture);
        Resources.UnloadAsset(_fullProgressTexture);
        Resources.UnloadAsset(_gameUserPropertiesBGTexture);
        Resources.UnloadAsset(_moneyBGTexture);
        Resources.UnloadAsset(_moneyTexture);
        Resources.UnloadAsset(_propertiesAreaTexture);
        Resources.UnloadAsset(_warnWindowTexture);
        Resources.UnloadAsset(_weaponTopBGTexture);
        Resources.UnloadAsset(_weaponBottomBGTexture);
        Resources.UnloadAsset(_nextButtonClickedTexture);
        Resources.UnloadAsset(_nextButtonTexture);
        // Runs after the explicit unloads to release any assets no longer referenced, including
        // cached ones not named above such as _topLineTexture or _doorAudio.
        Resources.UnloadUnusedAssets();
    }
}
