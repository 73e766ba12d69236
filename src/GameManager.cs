/*
 * Sets up the startup and loading phase of a MonoBehaviour game controller and declares the state
 * it keeps for floors, rooms, prisoners, guards, medics, menus, the shop and saved data. Awake
 * mutes the music and this object's own audio, caps the frame rate, finds the loading-screen
 * objects and starts the LoadScreenTimer coroutine. Start runs as its own coroutine: it looks up
 * the HUD objects, waits one frame and then sets doneLoading. LoadScreenTimer blinks the loading
 * label until doneLoading is true and at least 1.5 seconds have passed. It then hides the loading
 * screen, shows the HUD, unmutes audio, removes the menu mask and turns on the debug options when
 * debugEnabled is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class GameManager : MonoBehaviour {
    [Header("Debug Settings")]
    public bool debugEnabled;
    /// <summary>
    /// The object that EnableDebugOptions switches on or off.
    /// </summary>
    public GameObject debugOptions;

    [Header("Floors")]
    public Floor[] floor = new Floor[21];               
    public List<Cell> cells = new List<Cell>();
    public List<WorkBench> workBenches = new List<WorkBench>();
    public List<WeightBench> weightBenches = new List<WeightBench>();
    public List<InfirmaryBed> infirmaryBeds = new List<InfirmaryBed>();
    /// <summary>
    /// Both plaque arrays have four slots and are meant to be read together by the same index.
    /// </summary>
    private GameObject[] WQPlaque = new GameObject[4];
    private bool[] unlockedPlaque = new bool[4];

    [Header("Prisoners")]
    public List<Prisoner> prisonerList = new List<Prisoner>();
    public List<Prisoner> prisonersWithMessages = new List<Prisoner>();
    /// <summary>
    /// Starting at Mathf.Infinity means a comparison such as Time.time &gt;= createPrisonerTimer
    /// can never be true until a finite time is stored; the other infinite timers work the same
    /// way.
    /// </summary>
    private float createPrisonerTimer = Mathf.Infinity;
    /// <summary>
    /// Starts at 1 rather than 0; guardIndex below does the same.
    /// </summary>
    private int prisonerIndex = 1;
    private List<PrisonerClass> prisonersForHire = new List<PrisonerClass>();
    private List<PrisonerClass> prisonersToSpawn = new List<PrisonerClass>();

    public List<Prisoner> paroleRequest = new List<Prisoner>();
    public List<Prisoner> paroleRequestHistory = new List<Prisoner>();
    /// <summary>
    /// Holds the four-letter text "null", not a null reference, so checks against this default must
    /// compare with that string.
    /// </summary>
    private string lastDeniedExecution = "null";

    [Header("Guards")]
    public List<Guard> guardList = new List<Guard>();
    private float createGuardTimer = Mathf.Infinity;
    private int guardIndex = 1;
    private List<GuardClass> guardsForHire = new List<GuardClass>();
    private List<GuardClass> guardsToSpawn = new List<GuardClass>();

    [Header("Medics")]
    public List<Medic> medicList = new List<Medic>();
    public List<Medic> medicsForHire = new List<Medic>();
    public List<Prisoner> prisonerPatientList = new List<Prisoner>(); //For Prisoners being taken care of in Medic's Aid
    public List<Guard> guardPatientList = new List<Guard>(); //For Guards being taken care of in Medic's Aid

    [Header("Goals & Milestones")]
    private float milestoneTimer = Mathf.Infinity;   //Incremented by 1 every minute
    /// <summary>
    /// Like milestoneTimer, kept unreachable by Mathf.Infinity until a real time is assigned.
    /// </summary>
    private float eventTimer = Mathf.Infinity;

    [Header("General GUI")]
    public int actionMenuSelection = -1;
    public GameObject menuMask;
    /// <summary>
    /// Starts true, so the new-item icon for the Warden's Quarters begins in the shown state.
    /// </summary>
    private bool showWardensQuartersNewIcon = true;
    private GameObject hudCurrency;
    private GameObject peopleButton;
    private GameObject shopButton;
    private GameObject statsButton;
    private GameObject gameButton;
    private GameObject gameCenterButton;

    private bool gameActionMenu = true;

    //MenuObject[0] = MainMenu;
    //MenuObject[1] = PeopleMenu;
    //MenuObject[2] = ShopMenu;
    //MenuObject[3] = StatsMenu;
    //MenuObject[4] = GameActionMenu;
    //MenuObject[5] = GameCenter;
    //MenuObject[6] = GameSettingsMenu;
    //MenuObject[7] = FloorOptions;
    //MenuObject[8] = WardensQuarters;
    //MenuObject[9] = MilestoneMenu;
    private List<GameObject> menuObject = new List<GameObject>();

    [Header("People Menu")]
    private GameObject[] paroleRequestButton = new GameObject[10];
    private UILabel[] paroleRequestName = new UILabel[10];
    private UILabel[] paroleRequestCrime = new UILabel[10];
    private UISprite[] paroleRequestImage = new UISprite[10];

    [Header("Shop Menu")]
    private GameObject[] upgradeObject = new GameObject[5];
    private UILabel[] upgradeName = new UILabel[5];
    private UISprite[] upgradeIcon = new UISprite[5];
    private UILabel[] upgradeStock = new UILabel[5];
    private UILabel[] upgradeButtonLabel = new UILabel[5];
    /// <summary>
    /// The purchase button arrays all have 15 entries and share an index, so one index picks a
    /// button together with its collider, price, icons and backgrounds.
    /// </summary>
    private UIButton[] purchaseButton = new UIButton[15];
    private BoxCollider[] purchaseButtonCollider = new BoxCollider[15];
    private UILabel[] purchasePrice = new UILabel[15];
    private GameObject[] purchaseStarIcon = new GameObject[15];
    private GameObject[] purchaseSaleIcon = new GameObject[15];
    private GameObject[] purchaseLocked = new GameObject[15];
    private GameObject[] purchaseExpanded = new GameObject[15];
    private Transform[] purchaseGroup = new Transform[15];
    private GameObject[] purchaseButtonBackground = new GameObject[15];
    private GameObject[] purchaseBuyButtonBackground = new GameObject[15];
    private int expandedIndex = -1;

    [Header("Stats Menu")]

    [Header("Prisoner Action Menu")]

    [Header("Floor Options Menu")]
    private Transform[] floorOption = new Transform[5];
    /// <summary>
    /// Floor option entries share an index across these five-slot arrays, in the same way as the
    /// purchase arrays.
    /// </summary>
    private UIButton[] floorOptionButton = new UIButton[5];
    private BoxCollider[] floorOptionButtonCollider = new BoxCollider[5];
    private UILabel[] floorMenuCost = new UILabel[5];
    private GameObject[] floorMenuButtonImage = new GameObject[5];
    private GameObject[] floorMenuExpanded = new GameObject[5];
    private GameObject[] floorMenuBuyButtonImage = new GameObject[5];

    [Header("Warden's Quarters Menu")]
    private Transform[] wardensQuartersMenuMessage = new Transform[7];
    private Transform[] wardensQuartersMenuStar = new Transform[5];

    [Header("Game Center Menu")]

    [Header("Game Settings Menu")]
    private UISlider musicVolumeSlider;

    [Header("Milestone Menu")]
    private UILabel[] milestoneMenu_label_gainedLost = new UILabel[6]; //Gained/Lost - [0] = Deaths, [1] = Escapes, [2] = Executions, [3] = Mental, [4] = Paroles
    private UILabel[] getStars_price = new UILabel[3];                 //Get Stars Menu Panel - [0] = 4.99, [1] = 19.99, [2] = 49.99

    [Header("Pause Menu")]

    [Header("Loading Screen")]
    private GameObject loadingScreenBackground;
    private UILabel loadingScreenLabel;

    [Header("Floor Command Menu")]

    [Header("Search Menu")]
    private GameObject[] searchMenuResult = new GameObject[5];
    private UILabel[] searchMenuItem = new UILabel[5];
    private UILabel[] searchMenuReward = new UILabel[5];
    private GameObject[] searchMenuMoneyLabel = new GameObject[5];
    private GameObject[] searchMenuStarLabel = new GameObject[5];

    [Header("Game Variables")]
    private float baseFloorCost = 5000;
    private int cellFloorCost = 7500, shopFloorCost = 15000, infirmaryFloorCost = 15000, gymFloorCost = 35000, moveFloorCost = 10000, searchCost = 5000;
    /// <summary>
    /// Public and starts at the same 5000 as searchCost, so other code can change the current
    /// search price while searchCost keeps the base.
    /// </summary>
    public float modifiedSearchCost = 5000;
    public int contrabandModifier = 1;   //Used to standardize the output of searching a floor
    /// <summary>
    /// Unlike the other timers it starts at a finite 10, so it does not need a later assignment
    /// before it can come due.
    /// </summary>
    private float upkeepTimer = 10;
    public float completeEventTimer = Mathf.Infinity;
    private float upgradeTimer = Mathf.Infinity;
    /// <summary>
    /// superMaxPercent of 0.5 is a fraction, so it means half, not half a percent.
    /// </summary>
    private float superMaxPercent = 0.5f, goalRevenuePerFloor = 100000;
    /// <summary>
    /// A fixed 33 slots; an index of 33 or more throws IndexOutOfRangeException.
    /// </summary>
    private AchievementStatus[] achievementStatus = new AchievementStatus[33];
    /// <summary>
    /// Starts at 300, a finite value like upkeepTimer.
    /// </summary>
    private float leaderTimer = 300;
    private bool canSpawnMoneyBags = true;

    [Header("Audio")]
    private AudioSource music;

    [Header("General")]
    public Transform[] bloodPuddlePool = new Transform[50];
    public tk2dSprite[] bloodPuddleSprite = new tk2dSprite[50];
    /// <summary>
    /// A pool of ten money-bag text transforms, matched by index to the ten MoneyBagText scripts
    /// below.
    /// </summary>
    private Transform[] moneyBagTextPool = new Transform[10];
    private MoneyBagText[] moneyBagTextScriptPool = new MoneyBagText[10];
    private float chatBubbleTimer = Mathf.Infinity;
    public int chatBubblePrisonerIndex = -1;
    /// <summary>
    /// Like lastDeniedExecution, defaults to the text "null" rather than a null reference.
    /// </summary>
    public string chatBubblePrisonerName = "null";
    /// <summary>
    /// Two four-slot string arrays declared in one statement; every slot starts as null.
    /// </summary>
    private string[] productIdentifiers = new string[4], skus = new string[4];
    /// <summary>
    /// False until Start finishes its one-frame wait; LoadScreenTimer keeps the loading screen up
    /// while it is false.
    /// </summary>
    private bool doneLoading;

    #region General Data Variables
    /// <summary>
    /// Economy values are split by type into four lists, so one record spreads across the int,
    /// float, bool and string lists.
    /// </summary>
    private List<int> economyIntData = new List<int>();
    private List<float> economyFloatData = new List<float>();
    private List<bool> economyBoolData = new List<bool>();
    private List<string> economyStringData = new List<string>();

    /// <summary>
    /// Saved floor data is split into four lists, one per kind of value.
    /// </summary>
    private List<string> saveDataFloors = new List<string>();
    private List<int> saveDataFloorLevels = new List<int>();
    private List<int> saveDataFloorPrisonerTime = new List<int>();
    private List<float> saveDataFloorLastSearched = new List<float>();

    //upgradeData
    private List<bool> upgradeData_onSale = new List<bool>();
    private List<int> upgradeData_numUpgrades = new List<int>();
    private List<int> upgradeData_numUpgradesApplied = new List<int>();
    //-------------------------------------------------------------
    //Cell Data
    public List<bool> cellData_isIsolation = new List<bool>();
    public List<bool> cellData_hasPillows = new List<bool>();
    public List<bool> cellData_hasRadio = new List<bool>();
    public List<bool> cellData_hasWindow = new List<bool>();
    public List<bool> cellData_hasSecurityCamera = new List<bool>();
    //-------------------------------------------------------------
    //WorkBench Data
    public List<bool> workBenchData_hasPowerTools = new List<bool>();
    public List<bool> workBenchData_hasIndPowerTools = new List<bool>();
    public List<bool> workBenchData_hasSecurityCamera = new List<bool>();
    //-------------------------------------------------------------
    //WeightBench Data
    public List<bool> weightBenchData_hasBroFlex1 = new List<bool>();
    public List<bool> weightBenchData_hasBroFlex2 = new List<bool>();
    public List<bool> weightBenchData_hasSecurityCamera = new List<bool>();
    //-------------------------------------------------------------
    //InfirmaryBed Data
    public List<bool> infirmaryBedData_hasMedTech1 = new List<bool>();
    public List<bool> infirmaryBedData_hasMedTech2 = new List<bool>();
    public List<bool> infirmaryBedData_hasMedTech3 = new List<bool>();
    public List<bool> infirmaryBedData_hasSecurityCamera = new List<bool>();
    //-------------------------------------------------------------
    //Prisoner List Data
    public List<float> prisonerData_moveSpeed = new List<float>();
    public List<float> prisonerData_maxMoveSpeed = new List<float>();
    public List<float> prisonerData_health = new List<float>();
    public List<float> prisonerData_maxHealth = new List<float>();
    public List<float> prisonerData_energy = new List<float>();
    public List<float> prisonerData_maxEnergy = new List<float>();
    public List<float> prisonerData_strength = new List<float>();
    public List<float> prisonerData_maxStrength = new List<float>();
    public List<float> prisonerData_minStrengthPercent = new List<float>();
    public List<float> prisonerData_conduct = new List<float>();
    public List<float> prisonerData_maxConduct = new List<float>();
    public List<string> prisonerData_extraWeapon = new List<string>();
    public List<bool> prisonerData_isCelebrity = new List<bool>();

    public List<float> prisonerData_positionX = new List<float>();
    public List<float> prisonerData_positionY = new List<float>();
    public List<float> prisonerData_positionZ = new List<float>();

    public List<float> prisonerData_waypointX = new List<float>();
    public List<float> prisonerData_waypointY = new List<float>();
    public List<float> prisonerData_waypointZ = new List<float>();

    public List<int> prisonerData_locationFloor = new List<int>();
    public List<int> prisonerData_locationStairs = new List<int>();

    public List<bool> prisonerData_inCustody = new List<bool>();

    public List<bool> prisonerData_atStation = new List<bool>();
    public List<bool> prisonerData_inCell = new List<bool>();
    public List<bool> prisonerData_atWorkBench = new List<bool>();
    public List<bool> prisonerData_atWeightBench = new List<bool>();
    public List<bool> prisonerData_atInfirmaryBed = new List<bool>();
    public List<bool> prisonerData_atElectricChair = new List<bool>();

    public List<bool> prisonerData_haveRoutine = new List<bool>();
    public List<bool> prisonerData_usingRoutine = new List<bool>();

    public List<bool> prisonerData_usedGymThisMilestone = new List<bool>();
    public List<bool> prisonerData_usedShopThisMilestone = new List<bool>();

    public List<int> prisonerData_station = new List<int>();
    public List<int> prisonerData_cell = new List<int>();
    public List<int> prisonerData_workBench = new List<int>();

    public List<float> prisonerData_prisonTime = new List<float>();
    public List<int> prisonerData_numInstigations = new List<int>();
    public List<int> prisonerData_numMurders = new List<int>();

    public List<bool> prisonerData_paroled = new List<bool>();
    public List<bool> prisonerData_onParoleRequestList = new List<bool>();
    public List<bool> prisonerData_onParoleRequestHistoryList = new List<bool>();

    public List<int> prisonerData_ID = new List<int>();
    public List<int> prisonerData_type = new List<int>();
    public List<int> prisonerData_color = new List<int>();

    public List<int> prisonerData_chatBubbleMessageIndex = new List<int>();

    public List<float> prisonerData_leadership = new List<float>();
    public List<bool> prisonerData_isLeader = new List<bool>();

    public List<int> prisonerData_number = new List<int>();
    public List<bool> prisonerData_isHostile = new List<bool>();
    //-------------------------------------------------------------
    //Prisoner Hiring Data
    private List<float> prisonerHireData_moveSpeedBase = new List<float>();
    private List<float> prisonerHireData_moveSpeedModifier = new List<float>();
    private List<float> prisonerHireData_healthBase = new List<float>();
    private List<float> prisonerHireData_healthModifier = new List<float>();
    private List<float> prisonerHireData_energyBase = new List<float>();
    private List<float> prisonerHireData_energyModifier = new List<float>();
    private List<float> prisonerHireData_strengthBase = new List<float>();
    private List<float> prisonerHireData_strengthModifier = new List<float>();
    private List<float> prisonerHireData_conductBase = new List<float>();
    private List<float> prisonerHireData_conductModifier = new List<float>();
    private List<string> prisonerHireData_extraWeapon = new List<string>();
    private List<bool> prisonerHireData_isCelebrity = new List<bool>();
    private List<int> prisonerHireData_ID = new List<int>();
    private List<int> prisonerHireData_type = new List<int>();

    private List<int> commonPrisonerDatabase = new List<int>();
    private List<int> prisonerDatabase = new List<int>();
    private List<int> badassPrisonerDatabase = new List<int>();
    //-------------------------------------------------------------
    //Dialogue Data
    private List<int> chatBubbleData = new List<int>();
    //-------------------------------------------------------------
    //Guard List Data
    public List<float> guardData_moveSpeed = new List<float>();
    public List<float> guardData_maxMoveSpeed = new List<float>();
    public List<float> guardData_health = new List<float>();
    public List<float> guardData_maxHealth = new List<float>();
    public List<float> guardData_maxStrength = new List<float>();

    public List<float> guardData_salary = new List<float>();
    public List<string> guardData_extraWeapon = new List<string>();

    public List<float> guardData_positionX = new List<float>();
    public List<float> guardData_positionY = new List<float>();
    public List<float> guardData_positionZ = new List<float>();
    public List<int> guardData_locationFloor = new List<int>();
    public List<int> guardData_locationStairs = new List<int>();

    public List<bool> guardData_atInfirmaryBed = new List<bool>();
    public List<int> guardData_station = new List<int>();

    public List<bool> guardData_hasKevlar = new List<bool>();
    public List<int> guardData_governorState = new List<int>();

    public List<int> guardData_ID = new List<int>();
    public List<float> guardData_prisonTime = new List<float>();
    //-------------------------------------------------------------
    //Guard Hiring Data
    private List<float> guardHireData_salary = new List<float>();
    private List<float> guardHireData_moveSpeed = new List<float>();
    private List<float> guardHireData_health = new List<float>();
    private List<float> guardHireData_strength = new List<float>();
    private List<string> guardHireData_extraWeapon = new List<string>();
    private List<int> guardHireData_ID = new List<int>();

    private List<int> commonGuardDatabase = new List<int>();
    private List<int> guardDatabase = new List<int>();
    //-------------------------------------------------------------
    //Other
    private List<float> bloodData_positionX = new List<float>();
    private List<float> bloodData_positionY = new List<float>();
    private List<float> bloodData_scaleX = new List<float>();
    private List<bool> bloodData_flipped = new List<bool>();
    //-------------------------------------------------------------
    //Inspector Stuff
    public List<int> inspectorIntData = new List<int>();
    public List<float> inspectorFloatData = new List<float>();
    private List<bool> rareContrabandData = new List<bool>();
    //-------------------------------------------------------------
    #endregion

    public virtual void Awake() {
        // Active from Awake until LoadScreenTimer finishes, where it is switched off as the last
        // UI step.
        NGUITools.SetActive(menuMask, true);

        //Independent of GUI GameObject
        music = (AudioSource)GameObject.Find("Music").GetComponent(typeof(AudioSource));
        // The slider is looked up here but not set in this code.
        musicVolumeSlider = (UISlider)GameObject.Find("GameMenu_MusicVolume").GetComponent(typeof(UISlider));
        // Both the music source and this object's own audio are muted during loading;
        // LoadScreenTimer unmutes them when the loading screen goes.
        music.mute = true;
        audio.mute = true;
        // Asks Unity for 60 frames per second; platform settings such as vSync can override it.
        Application.targetFrameRate = 60;

        //Loading screen stuff
        loadingScreenBackground = GameObject.Find("LoadingScreen_Background");
        // The label found here is the one LoadScreenTimer blinks on and off.
        loadingScreenLabel = (UILabel)GameObject.Find("LoadingScreen_Label").GetComponent(typeof(UILabel));
        // The coroutine starts in Awake, so it is already running when Start begins, and waits for
        // the doneLoading flag that Start sets.
        StartCoroutine(LoadScreenTimer());
    }

    public virtual IEnumerator LoadScreenTimer() {
        // The first blink is due at 0.5 seconds of game time.
        float timer = 0.5f;
        // Sets only the Y scale, to 1500, and keeps the X and Z scales as they are.
        loadingScreenBackground.transform.localScale = new Vector3(loadingScreenBackground.transform.localScale.x, 1500, loadingScreenBackground.transform.localScale.z);
        // The condition is checked only after a full hide-and-show cycle of about one second.
        // Trace: the label hides at 0.5 and shows at 1.0; 1.0 is below 1.5, so a second cycle
        // hides it at 1.5 and shows it at 2.0, and the loop ends there if doneLoading is true. The
        // screen therefore stays up for about two seconds even when loading finishes in the first
        // frame.
        while (!doneLoading || Time.time < 1.5f) {
            // yield return null resumes on the next frame, so this polls Time.time once a frame
            // until the timer passes.
            while (timer > Time.time) { yield return null; }
            NGUITools.SetActive(loadingScreenLabel.gameObject, false);
            // The next deadline counts from the frame that resumed, not from the previous
            // deadline, so each half second can run long by up to one frame.
            timer = Time.time + 0.5f;
            while (timer > Time.time) { yield return null; }
            NGUITools.SetActive(loadingScreenLabel.gameObject, true);
            timer = Time.time + 0.5f;
        }
        // Hidden after the loop so the label doesn't stay visible when the last cycle ended on the
        // show step.
        NGUITools.SetActive(loadingScreenLabel.gameObject, false);
        NGUITools.SetActive(loadingScreenBackground, false);
        // These HUD objects are taken hold of in Start, before it sets doneLoading.
        NGUITools.SetActive(hudCurrency, true);
        // These buttons and the currency display appear only here, after the loading screen is
        // gone.
        NGUITools.SetActive(peopleButton, true);
        NGUITools.SetActive(shopButton, true);
        NGUITools.SetActive(statsButton, true);
        NGUITools.SetActive(gameButton, true);
        NGUITools.SetActive(gameCenterButton, true);
        // Reverses the muting done in Awake.
        music.mute = false;
        audio.mute = false;
        // Switched off last, after the HUD is back.
        NGUITools.SetActive(menuMask, false);
        // When this is true, debugOptions is switched on at the end of loading.
        if(debugEnabled) { EnableDebugOptions(true); }
    }
    /// <summary>
    /// Because Start returns IEnumerator, Unity runs it as a coroutine, so it can wait a frame
    /// before it sets doneLoading.
    /// </summary>
    public virtual IEnumerator Start() {
        //HUD
        hudCurrency = GameObject.Find("HUD_Currency");
        peopleButton = GameObject.Find("HUD_PeopleButton");
        shopButton = GameObject.Find("HUD_ShopButton");
        statsButton = GameObject.Find("HUD_StatsButton");
        gameButton = GameObject.Find("HUD_GameButton");
        gameCenterButton = GameObject.Find("HUD_GameCenterButton");
        // Waits one frame, so doneLoading is set no earlier than the frame after Start begins.
        yield return null;
        // Setting this lets LoadScreenTimer leave its loop, but only at the end of a cycle and
        // only after 1.5 seconds of game time.
        doneLoading = true;
    }

    public virtual void EnableDebugOptions(bool enable) {
        // Called with true by LoadScreenTimer when debugEnabled is set; it can also be called with
        // false to hide the debug object.
        NGUITools.SetActive(debugOptions, enable);
    }
}
