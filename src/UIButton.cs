/*
 * Runs the main game screen's interface: the five tab panels, a large set of popups, the level-up
 * and evolution particles, and the level-up and evolution purchases for sixteen animals whose
 * stats come from static classes such as Pig and Rabbit. Each purchase reads balances from
 * ObscuredPrefs and checks them against cost tables indexed by the animal's level and evolveLevel.
 * It then writes the reduced totals back and passes each new total to the UIScore component found
 * on the GameManager object. After a purchase, that animal's TextUpgrade method redraws its panel,
 * the animal's state type gets its update call, and EvolveImageOn re-evaluates the evolve badges.
 * Most popup openers call AllPopupOff first, so one panel-style popup shows at a time, and Update
 * routes Escape or Space to closing the credits, closing every popup, or opening the exit popup.
 * Awake caches the particle transforms and component references that later methods rely on, and
 * Start fills every animal panel once.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UIButton : MonoBehaviour
{
    /// <summary>
    /// Tab marker written by the five tab methods: 2 for animals, 0 for blocks and also 0 for
    /// change, 3 for crystals and 1 for cart. It starts at 1, and Awake sets 1 again, which is the
    /// cart tab's value.
    /// </summary>
    public int currentButton = 1;

    /// <summary>
    /// CreditPopupOn hides canvas1 and shows canvas2, and CreditPopupOff swaps them back, so these
    /// two stay in opposite states while the credits are up.
    /// </summary>
    public Canvas canvas1;
    public Canvas canvas2;

    public Admob AM;

    /// <summary>
    /// Receives the frame-rate label that GameQuality writes each time the setting is applied or
    /// stepped.
    /// </summary>
    public Text quality_text;
    /// <summary>
    /// Pool of level-up particle objects. Awake reads indexes 0 through 4, so the array needs at
    /// least five entries. LevelUpParticleOn takes the first inactive one in index order, and
    /// RemoveLevelUpParticle returns it to the pool by deactivating it.
    /// </summary>
    public GameObject[] level_up_particle;

    /// <summary>
    /// Looked up on this same GameObject in Awake. Each Evolve method calls one of its per-colour
    /// PriceUpgrade methods after spending that animal's blocks.
    /// </summary>
    BlockSell BS;
    /// <summary>
    /// Settings panel; Update counts it as an open popup and AllPopupOff closes it, so the back key
    /// dismisses it like any other popup.
    /// </summary>
    public Image Setting;
    /// <summary>
    /// Looked up on this same GameObject in Awake; its LegendBlockUpdate is called at the moment an
    /// animal's legend flag is first written.
    /// </summary>
    LegendBlockManager LM;
    /// <summary>
    /// Its LevelUpSound is played both by LevelUpPopup on each successful level-up and by
    /// EvolveParticleOn on each evolution.
    /// </summary>
    public SoundManager SM;
    /// <summary>
    /// Two evolution particle slots used by EvolveParticleOn. Slot 0 is tried first, slot 1 only
    /// while slot 0 is still active, and each is switched off 2.5 seconds after it starts.
    /// </summary>
    public GameObject[] EvolveParticle;

    /// <summary>
    /// Assigned only in Start from the object named GameManager, so every method that passes totals
    /// to it depends on Start having run first.
    /// </summary>
    UIScore scoreUI;

    /// <summary>
    /// Tab panels. Each tab method leaves exactly one of these five active, and UiBtnClick reads
    /// their active state to choose each tab button's tint.
    /// </summary>
    public Image AnimalUI;
    public Image BlockUI;
    public Image CristalUI;
    public Image CartUI;
    public Image ChangeUI;

    /// <summary>
    /// Tab button images; Awake fetches the Image on each one's GameObject into the private fields
    /// that UiBtnClick tweens.
    /// </summary>
    public Image AnimalUiBtn;
    public Image BlockUIBtn;
    public Image CristalUIBtn;
    public Image CartUIBtn;
    public Image ChangeUIBtn;
    
    /// <summary>
    /// Among these notices, CoinPopup, LevelPopup, MaterialPopup, FullLvPopup and EvolvePopup are
    /// neither checked by Update nor closed by AllPopupOff, so they stay up under a back-key press.
    /// InappSuccessPopup and CloudPopup are in both lists.
    /// </summary>
    public Image InappSuccessPopup;
    /// <summary>
    /// BlockChangePopups, plural, is shown by ChangeBlockPopupOn, while BlockChangePopup further
    /// down is shown by ChangePopupOn. Both are closed by AllPopupOff and both count as open in
    /// Update.
    /// </summary>
    public Image BlockChangePopups;
    public Image CoinPopup;
    public Image LevelPopup;
    public Image MaterialPopup;
    public Image EvolvePopup;
    public Image FullLvPopup;
	public Image CloudPopup;

    //Animal
    public CPigState CPigStateScript;

    /// <summary>
    /// Scene instances of the animal state scripts. The Evolve methods call each one's grade
    /// update, while the level refreshes mostly go through static methods on the same types; the
    /// duck uses its instance for both.
    /// </summary>
    public CRabiitState CRabbitStateScripte;

    public CPenguinState CPenguinStateScript;

    public CBirdState CBirdStateScript;

    public CMonkey CMonkeyStateScript;

    public CSnakeState CSnakeStateScript;

    public CGiraffeState CGiraffeStateScript;

    public CHippo CHippoStateScript;

    public CElephantState CElephantStateScript;

    public CPandaState CPandaStateScript;

    public CheethaCtrl CCheethaStateScript;

    public OctopusCtrl COctopusStateScript;

    public DuckCtrl CDuckStateScript;

    public MouseCtrl CMouseStateScript;

    public FireflyCtrl CFireflyStateScript;

    public CowCtrl CCowStateScript;

    /// <summary>
    /// Shown by LegendBlockPopupOn, which first closes every other popup, including the animal
    /// panel whose level-up caused the unlock.
    /// </summary>
    public Image LegendBlockPopup;
    /// <summary>
    /// Opened with game time paused and the canvases swapped, so it has its own close path in
    /// CreditPopupOff rather than relying on AllPopupOff alone.
    /// </summary>
    public Image CreditPopup;
    public Image SharePopup;
    public Image CouponPopup;
    public Image CounponResultPopup;
    /// <summary>
    /// Panel-style popup; its opener adds the shared close button, and the back key closes it
    /// through AllPopupOff.
    /// </summary>
    public Image GreenSpeedPopup;

    /// <summary>
    /// Twelve cart popups. Each is opened by its own CartNPupupOn method with the close button, and
    /// all are closed together by AllPopupOff.
    /// </summary>
    public Image Cart1Popup;
    public Image Cart2Popup;
    public Image Cart3Popup;
    public Image Cart4Popup;
    public Image Cart5Popup;
    public Image Cart6Popup;
    public Image Cart7Popup;
    public Image Cart8Popup;
    public Image Cart9Popup;
    public Image Cart10Popup;
    public Image Cart11Popup;
    public Image Cart12Popup;

    //태양Ui
    public Image SunPopup;
    /// <summary>
    /// SunPopup and SunResultPopup are closed by AllPopupOff, and while either is visible Update
    /// closes popups instead of opening the exit popup.
    /// </summary>
    public Image SunResultPopup;

    //돼지Ui
    public Image PigPopup;
    /// <summary>
    /// The fill is (level + 1) / 10, so level 0 shows 0.1 and level 9 shows a full bar. The same
    /// rule drives every animal's level bar below.
    /// </summary>
    public Image PigLevelBar;
    public Text PigLevel;
    public Text PigSpeed;
    /// <summary>
    /// Shows persent plus evolvePersent for the current level and evolveLevel, with 10 more added
    /// when the pig's legend flag is 1.
    /// </summary>
    public Text PigPersent;
    /// <summary>
    /// Shows the level-up price exactly as PigLevelUp charges it: coin[level] times (evolveLevel +
    /// 1).
    /// </summary>
    public Text PigCoin;
    public Text PigEvolveCoin;
    public Text PigEvolveBlock;
    public Text pigEvolveCristal;
    public Text PinkBlockPrice;

    public Image PigEvolvePopup;

    /// <summary>
    /// PigTextUpgrade keeps exactly one of PigLevelUpBtn and PigFullLevelUp visible: the full-level
    /// marker from level 9 on, the button below it.
    /// </summary>
    public Image PigLevelUpBtn;
    public Image PigFullLevelUp;
    /// <summary>
    /// Evolve badge; EvolveImageOn shows it only while Pig.level is at least 9 and Pig.evolveLevel
    /// is below 3.
    /// </summary>
    public Image PigEvolve;

    //토끼Ui
    public Image RabbitPopup;
    public Image RabbitLevelBar;
    public Text RabbitLevel;
    public Text RabbitSpeed;
    /// <summary>
    /// Shows cooltime minus evolvecooltime with two decimals, and 0.1 less when the rabbit's legend
    /// flag is set.
    /// </summary>
    public Text RabbitCooltime;
    public Text RabbitCoin;
    public Text RabbitEvolveCoin;
    public Text RabbitEvolveBlock;
    public Text RabbitEvolveCristal;
    public Text GrayBlockPrice;

    public Image RabbitEvolvePopup;

    public Image RabbitLevelUpBtn;
    public Image RabbitFullLevelUp;
    public Image RabbitEvolve;

    //펭귄Ui
    public Image PenguinPopup;
    public Image PenguinLevelBar;
    public Text PenguinLevel;
    public Text PenguinSpeed;
    /// <summary>
    /// Shows blockCount plus evolveBlockCount, and one more when the penguin's legend flag is set.
    /// </summary>
    public Text PenguinBlockCount;
    public Text PenguinCoin;
    public Text PenguinEvolveCoin;
    public Text PenguinEvolveBlock;
    public Text PenguinEvolveCristal;
    public Text NavyBlockPrice;

    public Image PenguinEvolvePopup;

    public Image PenguinLevelUpBtn;
    public Image PenguinFullLevelUp;
    public Image PenguinEvolve;

    //새Ui
    public Image BirdPopup;
    public Image BirdLevelBar;
    public Text BirdLevel;
    public Text BirdSpeed;
    public Text BirdCoin;
    public Text BirdEvolveCoin;
    public Text BirdEvolveBlock;
    public Text BirdEvolveCristal;
    public Text RedBlockPrice;

    public Image BirdEvolvePopup;

    public Image BirdLevelUpBtn;
    public Image BirdFullLevelUp;
    public Image BirdEvolve;

    //원숭이Ui
    public Image MonkeyPopup;
    public Image MonkeyLevelBar;
    public Text MonkeyLevel;
    public Text MonkeySpeed;
    public Text MonkeyPersent;
    public Text MonkeyCoin;
    public Text MonkeyEvolveCoin;
    public Text MonkeyEvolveBlock;
    public Text MonkeyEvolveCristal;
    public Text BrownBlockPrice;

    public Image MonkeyLevelUpBtn;
    public Image MonkeyFullLevelUp;
    public Image MonkeyEvolve;
    public Image MonkeyEvolvePopup;

    //뱀
    public Image SnakePopup;
    public Image SnakeLevelBar;
    public Text SnakeLevel;
    public Text SnakeBlockCount;
    public Text SnakeCoin;
    public Text SnakeEvolveCoin;
    public Text SnakeEvolveBlock;
    public Text SnakeEvolveCristal;
    public Text GreenBlockPrice;

    public Image SnakeLevelUpBtn;
    public Image SnakeFullLevelUp;
    public Image SnakeEvolve;

    public Image SnakeEvolvePopup;

    //기린
    public Image GiraffePopup;
    public Image GiraffeLevelBar;
    public Text GiraffeLevel;
    public Text GiraffeSpeed;
    /// <summary>
    /// Shows gold plus evolveGold, doubled when the giraffe's legend flag is set.
    /// </summary>
    public Text GiraffeGold;
    public Text GiraffeCoin;
    public Text GiraffeEvolveCoin;
    public Text GiraffeEvolveBlock;
    public Text GiraffeEvolveCristal;
    public Text YellowBlockPrice;

    public Image GiraffeLevelUpBtn;
    public Image GiraffeFullLevelUp;
    public Image GiraffeEvolvePopup;
    public Image GiraffeEvolve;

    //하마
    public Image HippoPopup;
    public Image HippoLevelBar;
    public Text HippoLevel;
    /// <summary>
    /// Shows the summed block count followed by a fixed range suffix; HippoTextUpgrade applies no
    /// legend bonus to it.
    /// </summary>
    public Text HippoBlockCount;
    public Text HippoCoin;
    public Text HippoEvolveCoin;
    public Text HippoEvolveBlock;
    public Text HippoEvolveCristal;
    public Text BlueBlockPrice;

    public Image HippoLevelUpBtn;
    public Image HippoFullLevelUp;
    public Image HippoEvolve;
    public Image HippoEvolvePopup;

    //코끼리
    public Image ElephantPopup;
    public Image ElephantLevelBar;
    public Text ElephantLevel;
    public Text ElephantSpeed;
    public Text ElephantCoin;
    public Text ElephantEvolveCoin;
    public Text ElephantEvolveBlock;
    public Text ElephantEvolveCristal;
    public Text PurpleBlockPrice;

    public Image ElephantLevelUpBtn;
    public Image ElephantFullLevelUp;
    public Image ElephantEvolve;

    public Image ElephantEvolvePopup;

    //판다
    public Image PandaPopup;
    public Image PandaLevelBar;
    public Text PandaLevel;
    public Text PandaBlockCount;
    /// <summary>
    /// Shows cooltime minus evolveCooltime, one second less with the panda's legend flag, and
    /// without the fixed two-decimal format the rabbit's cooltime uses.
    /// </summary>
    public Text PandaCooltime;
    public Text PandaCoin;
    public Text PandaEvolveCoin;
    public Text PandaEvolveBlock;
    public Text PandaEvolveCristal;
    public Text WhiteBlockPrice;

    public Image PandaLevelUpBtn;
    public Image PandaFullLevelUp;
    public Image PandaEvolve;
    /// <summary>
    /// Opened by ExitPopupOn when the back key finds nothing open. It is in Update's check, so a
    /// second press closes it instead of reopening it.
    /// </summary>
    public Image ExitPopup;

    public Image PandaEvolvePopup;
    //치타
    public Image CheethaPopup;
    public Image CheethaLevelBar;
    public Text CheethaLevel;
    public Text CheethaSpeed;
    public Text CheethaCoin;
    public Text CheethaEvolveCoin;
    public Text CheethaEvolveBlock;
    public Text CheethaEvolveCristal;
    public Text CheethaBlockPrice;

    public Image CheethaEvolvePopup;

    public Image CheethaLevelUpBtn;
    public Image CheethaFullLevelUp;
    public Image CheethaEvolve;

    //문어
    public Image OctopusPopup;
    public Image OctopusLevelBar;
    public Text OctopusLevel;
    public Text OctopusSpeed;
    public Text OctopusCoin;
    public Text OctopusEvolveCoin;
    public Text OctopusEvolveBlock;
    public Text OctopusEvolveCristal;
    public Text OctopusBlockPrice;

    public Image OctopusEvolvePopup;

    public Image OctopusLevelUpBtn;
    public Image OctopusFullLevelUp;
    public Image OctopusEvolve;

    //오리
    public Image DuckPopup;
    public Image DuckLevelBar;
    public Text DuckLevel;
    public Text DuckSpeed;
    public Text DuckCoin;
    public Text DuckEvolveCoin;
    public Text DuckEvolveBlock;
    public Text DuckEvolveCristal;
    public Text DuckBlockPrice;

    public Image DuckEvolvePopup;

    public Image DuckLevelUpBtn;
    public Image DuckFullLevelUp;
    /// <summary>
    /// Shows duckCount plus evolveDuckCount with a count suffix; the legend flag leaves this figure
    /// unchanged.
    /// </summary>
    public Text DuckBlockCount;
    public Image DuckEvolve;

    //쥐
    public Image MousePopup;
    public Image MouseLevelBar;
    public Text MouseLevel;
    public Text MouseSpeed;
    public Text MouseCoin;
    public Text MouseEvolveCoin;
    public Text MouseEvolveBlock;
    public Text MouseEvolveCristal;
    public Text MouseBlockPrice;

    public Image MouseEvolvePopup;

    public Image MouseLevelUpBtn;
    public Image MouseFullLevelUp;
    public Image MouseEvolve;

    //반딧불
    public Image FireflyPopup;
    public Image FireflyLevelBar;
    public Text FireflyLevel;
    public Text FireflySpeed;
    public Text FireflyCoin;
    public Text FireflyEvolveCoin;
    public Text FireflyEvolveBlock;
    public Text FireflyEvolveCristal;
    public Text FireflyBlockPrice;

    public Image FireflyEvolvePopup;

    public Image FireflyLevelUpBtn;
    public Image FireflyFullLevelUp;
    public Image FireflyEvolve;

    //소
    public Image CowPopup;
    public Image CowLevelBar;
    public Text CowLevel;
    public Text CowSpeed;
    public Text CowPersent;
    public Text CowCoin;
    public Text CowEvolveCoin;
    public Text CowEvolveBlock;
    public Text CowEvolveCristal;
    public Text CowBlockPrice;

    public Image CowEvolvePopup;

    public Image CowLevelUpBtn;
    public Image CowFullLevelUp;
    public Image CowEvolve;

    /// <summary>
    /// Images fetched in Awake from the public tab button fields; UiBtnClick tweens their colour.
    /// </summary>
    Image animal_ui_btn;
    Image cristal_ui_btn;
    Image cart_ui_btn;
    Image change_ui_btn;
    Image block_ui_btn;

    /// <summary>
    /// Shared close button. CloseBtnCreate turns it on for panel-style popups and AllPopupOff turns
    /// it off; while it is active, Update treats the back key as a request to close popups.
    /// </summary>
    public Image close_button;

    /// <summary>
    /// Cached transforms of level_up_particle[0] to [4], set in Awake so LevelUpParticleOn can move
    /// and reparent them without repeated lookups.
    /// </summary>
    Transform level_up_particle0;
    Transform level_up_particle1;
    Transform level_up_particle2;
    Transform level_up_particle3;
    Transform level_up_particle4;

    /// <summary>
    /// Opened by ReviewPopupOn; ReviewOk grants the crystal reward and closes it with every other
    /// popup.
    /// </summary>
    public Image reviewPopup;
    public Image BlockChangePopup;
    public Image BlockSellPopup;

	/// <summary>
	/// Shown by DoveGamePopupOn four seconds after Start, and closed by AllPopupOff like the other
	/// panel-style popups.
	/// </summary>
	public Image dove_game_popup;

    /// <summary>
    /// Tweens each tab button's colour over 0.4 seconds with DOTween: grey when its panel is
    /// active, white otherwise. The tab methods do not call this, so the tints reflect panel state
    /// only at the moment it runs; Start calls it once after setup.
    /// </summary>
    public void UiBtnClick()
    {
        if (AnimalUI.gameObject.activeSelf)
        {
            animal_ui_btn.DOColor(Color.grey, 0.4f);
        }
        else animal_ui_btn.DOColor(Color.white, 0.4f);

        if (CristalUI.gameObject.activeSelf)
        {
            cristal_ui_btn.DOColor(Color.grey, 0.4f);
        }
        else cristal_ui_btn.DOColor(Color.white, 0.4f);

        if (CartUI.gameObject.activeSelf)
        {
            cart_ui_btn.DOColor(Color.grey, 0.4f);
        }
        else cart_ui_btn.DOColor(Color.white, 0.4f);

        if (ChangeUI.gameObject.activeSelf)
        {
            change_ui_btn.DOColor(Color.grey, 0.4f);
        }
        else change_ui_btn.DOColor(Color.white, 0.4f);

        if (BlockUI.gameObject.activeSelf)
        {
            block_ui_btn.DOColor(Color.grey, 0.4f);
        }
        else block_ui_btn.DOColor(Color.white, 0.4f);
    }

    /// <summary>
    /// Activates the shared close button. Callers invoke it after AllPopupOff, because AllPopupOff
    /// turns the button off again.
    /// </summary>
    void CloseBtnCreate()
    {
        close_button.gameObject.SetActive(true);
    }

    //게임 퀄리티
    public void GameQuality(int count)
    {
        // Reads the stored level, which is 2 when no value has been saved yet, and steps it by
        // count; Awake passes 0 to reapply the stored level without changing it.
        int quality_value = ObscuredPrefs.GetInt("QUALITY", 2);
        quality_value += count;

        // Only the top wraps: a stored 2 stepped by 1 gives 3, which becomes 0, so repeated steps
        // of 1 cycle 0, 1, 2, 0. Any result other than 0 or 1 lands in the final branch below.
        if(quality_value > 2)
        {
            quality_value = 0;
        }

        ObscuredPrefs.SetInt("QUALITY", quality_value);

        // Maps the level to a frame-rate target of 30, 40 or 50 and to a matching Korean label
        // meaning low, medium or high.
        if(quality_value == 0)
        {
            Application.targetFrameRate = 30;
            quality_text.text = "프레임 : 낮음";
        }
        else if(quality_value == 1)
        {
            Application.targetFrameRate = 40;
            quality_text.text = "프레임 : 중간";
        }
        else
        {
            Application.targetFrameRate = 50;
            quality_text.text = "프레임 : 높음";
        }

        // Flushes the new setting to storage so it survives a restart.
        ObscuredPrefs.Save();
    }

    public void AddmobClick()
    {
        // Counts taps across sessions, because the counter lives in ObscuredPrefs instead of a
        // field.
        int _addmobclick_count = ObscuredPrefs.GetInt("ADDMOBCLICK", 0);

        _addmobclick_count++;

        // Taps one to ten only store the rising count. The eleventh makes 11, which resets the
        // counter to 0 and triggers the call below, so the call happens once per eleven taps.
        if(_addmobclick_count > 10)
        {
            _addmobclick_count = 0;
            AM.OnAddmobClick();
        }

        ObscuredPrefs.SetInt("ADDMOBCLICK", _addmobclick_count);
        ObscuredPrefs.Save();
    }
    void Awake()
    {
        // Keeps the device screen from dimming or sleeping while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Applies the stored frame-rate setting at load; a count of 0 leaves the stored level
        // unchanged.
        GameQuality(0);

        // Caches the five pooled particle transforms; the array must hold at least five objects,
        // or these lookups fail.
        level_up_particle0 = level_up_particle[0].GetComponent<Transform>();
        level_up_particle1 = level_up_particle[1].GetComponent<Transform>();
        level_up_particle2 = level_up_particle[2].GetComponent<Transform>();
        level_up_particle3 = level_up_particle[3].GetComponent<Transform>();
        level_up_particle4 = level_up_particle[4].GetComponent<Transform>();

        // Both components are looked up on this GameObject, which the evolve and legend paths need
        // when they call into them.
        BS = GetComponent<BlockSell>();

        LM = GetComponent<LegendBlockManager>();

        // GetComponent<Image> on an Image returns an Image on that same GameObject, which
        // UiBtnClick then tweens.
        animal_ui_btn = AnimalUiBtn.GetComponent<Image>();
        cristal_ui_btn = CristalUIBtn.GetComponent<Image>();
        cart_ui_btn = CartUIBtn.GetComponent<Image>();
        change_ui_btn = ChangeUIBtn.GetComponent<Image>();
        block_ui_btn = BlockUIBtn.GetComponent<Image>();
        
        // Sets the evolve badges from the static animal data before the first frame; currentButton
        // is then set to 1, the cart tab's value.
        EvolveImageOn();
        currentButton = 1;
    }

    /// <summary>
    /// Overwrites the coin, crystal, mileage and every block colour balance with large fixed totals
    /// and flushes them. Only storage changes here; the on-screen counters change only when
    /// something next passes the totals to UIScore.
    /// </summary>
    public void CheatKey2()
    {
        ObscuredPrefs.SetLong("COINCOUNT", 100000000000);
        ObscuredPrefs.SetInt("PINKCOUNT", 1000000);
        ObscuredPrefs.SetInt("GRAYCOUNT", 1000000);
        ObscuredPrefs.SetInt("NAVYCOUNT", 6000000);
        ObscuredPrefs.SetInt("REDCOUNT", 3000000);
        ObscuredPrefs.SetInt("BROWNCOUNT", 3000000);
        ObscuredPrefs.SetInt("GREENCOUNT", 3000000);
        ObscuredPrefs.SetInt("YELLOWCOUNT", 3000000);
        ObscuredPrefs.SetInt("BLUECOUNT", 3000000);
        ObscuredPrefs.SetInt("PURPLECOUNT", 3000000);
        ObscuredPrefs.SetInt("WHITECOUNT", 3000000);
        ObscuredPrefs.SetInt("MILEAGE", 1000000);
        ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", 9000000);
        ObscuredPrefs.SetInt("REDORANGECOUNT", 8000000);
        ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", 2300000);
        ObscuredPrefs.SetInt("PINKGRAYCOUNT", 300000);
        ObscuredPrefs.SetInt("GREENREDCOUNT", 31000000);
        ObscuredPrefs.SetInt("GRAYBROWNCOUNT", 3200000);
        ObscuredPrefs.SetInt("CRISTALCOUNT", 1000000);

        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Quits the application; in the Unity editor Application.Quit has no effect.
    /// </summary>
    public void ExitBtn()
    {
        Application.Quit();
    }

    void Start()
    {
        // Start runs after every Awake, so GameManager's UIScore is available by now; this is the
        // only place scoreUI is assigned.
        scoreUI = GameObject.Find("GameManager").GetComponent<UIScore>();
        // Passes the stored coin total so the counter shows the saved balance from the first
        // frame.
        long score = ObscuredPrefs.GetLong("COINCOUNT", 0);
        scoreUI.CoinPlus(score);

        // Fills all sixteen animal panels from the static animal tables and their legend flags
        // before the player opens any of them.
        PigTextUpgrade();
        RabbitTextUpgrade();
        PenguinTextUpgrade();
        BirdTextUpgrade();
        MonkeyTextUpgrade();
        SnakeTextUpgrade();
        GiraffeTextUpgrade();
        HippoTextUpgrade();
        ElephantTextUpgrade();
        PandaTextUpgrade();
        CheethaTextUpgrade();
        OctopusTextUpgrade();
        DuckTextUpgrade();
        MouseTextUpgrade();
        FireflyTextUpgrade();
		CowTextUpgrade();
        // Tints the tab buttons to match whichever panel is active after setup.
        UiBtnClick();
		// Schedules the dove game popup. The wait uses scaled time, so opening the credits, which
		// sets the time scale to 0, delays it.
		StartCoroutine(DoveGamePopupOn());
    }

    public void OpeningMove()
    {
        // Loads the scene named IntroScene by name, so that scene must be included in the build.
        SceneManager.LoadScene("IntroScene");
    }

    /// <summary>
    /// Shows each animal's evolve badge only at level 9 with fewer than three evolutions. For
    /// example, level 9 with evolveLevel 2 shows it, and level 9 with evolveLevel 3 or level 8
    /// hides it. Awake and every level-up and evolve path call this after changing levels, so the
    /// badges follow the new state.
    /// </summary>
    public void EvolveImageOn()
    {
        if(Pig.level >= 9 && Pig.evolveLevel < 3)
        {
            PigEvolve.gameObject.SetActive(true);
        }
        else
        {
            PigEvolve.gameObject.SetActive(false);
        }

        if (Rabbit.level >= 9 && Rabbit.evolveLevel < 3)
        {
            RabbitEvolve.gameObject.SetActive(true);
        }
        else
        {
            RabbitEvolve.gameObject.SetActive(false);
        }

        if (Penguin.level >= 9 && Penguin.evolveLevel < 3)
        {
            PenguinEvolve.gameObject.SetActive(true);
        }
        else
        {
            PenguinEvolve.gameObject.SetActive(false);
        }

        if (Bird.level >= 9 && Bird.evolveLevel < 3)
        {
            BirdEvolve.gameObject.SetActive(true);
        }
        else
        {
            BirdEvolve.gameObject.SetActive(false);
        }

        if (Monkey.level >= 9 && Monkey.evolveLevel < 3)
        {
            MonkeyEvolve.gameObject.SetActive(true);
        }
        else
        {
            MonkeyEvolve.gameObject.SetActive(false);
        }

        if (Snake.level >= 9 && Snake.evolveLevel < 3)
        {
            SnakeEvolve.gameObject.SetActive(true);
        }
        else
        {
            SnakeEvolve.gameObject.SetActive(false);
        }

        if (Giraffe.level >= 9 && Giraffe.evolveLevel < 3)
        {
            GiraffeEvolve.gameObject.SetActive(true);
        }
        else
        {
            GiraffeEvolve.gameObject.SetActive(false);
        }

        if (Hippo.level >= 9 && Hippo.evolveLevel < 3)
        {
            HippoEvolve.gameObject.SetActive(true);
        }
        else
        {
            HippoEvolve.gameObject.SetActive(false);
        }

        if (Elephant.level >= 9 && Elephant.evolveLevel < 3)
        {
            ElephantEvolve.gameObject.SetActive(true);
        }
        else
        {
            ElephantEvolve.gameObject.SetActive(false);
        }

        if (Panda.level >= 9 && Panda.evolveLevel < 3)
        {
            PandaEvolve.gameObject.SetActive(true);
        }
        else
        {
            PandaEvolve.gameObject.SetActive(false);
        }

        if (Cheetha.level >= 9 && Cheetha.evolveLevel < 3)
        {
            CheethaEvolve.gameObject.SetActive(true);
        }
        else
        {
            CheethaEvolve.gameObject.SetActive(false);
        }

        if (Octopus.level >= 9 && Octopus.evolveLevel < 3)
        {
            OctopusEvolve.gameObject.SetActive(true);
        }
        else
        {
            OctopusEvolve.gameObject.SetActive(false);
        }

        if (Duck.level >= 9 && Duck.evolveLevel < 3)
        {
            DuckEvolve.gameObject.SetActive(true);
        }
        else
        {
            DuckEvolve.gameObject.SetActive(false);
        }

        if (Mouse.level >= 9 && Mouse.evolveLevel < 3)
        {
            MouseEvolve.gameObject.SetActive(true);
        }
        else
        {
            MouseEvolve.gameObject.SetActive(false);
        }

        if (Firefly.level >= 9 && Firefly.evolveLevel < 3)
        {
            FireflyEvolve.gameObject.SetActive(true);
        }
        else
        {
            FireflyEvolve.gameObject.SetActive(false);
        }

        if (Cow.level >= 9 && Cow.evolveLevel < 3)
        {
            CowEvolve.gameObject.SetActive(true);
        }
        else
        {
            CowEvolve.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each tab method activates one panel, deactivates the other four and sets currentButton. None
    /// of them retints the tab buttons.
    /// </summary>
    public void AnimalButton()
    {
        AnimalUI.gameObject.SetActive(true);
        BlockUI.gameObject.SetActive(false);
        CristalUI.gameObject.SetActive(false);
        ChangeUI.gameObject.SetActive(false);
        CartUI.gameObject.SetActive(false);
        currentButton = 2;
    }
    public void BlockButton()
    {
        AnimalUI.gameObject.SetActive(false);
        BlockUI.gameObject.SetActive(true);
        CristalUI.gameObject.SetActive(false);
        ChangeUI.gameObject.SetActive(false);
        CartUI.gameObject.SetActive(false);
        // The block tab writes 0, the same value ChangeButton writes, so currentButton alone does
        // not tell these two tabs apart.
        currentButton = 0;
    }
    public void CristalButton()
    {
        AnimalUI.gameObject.SetActive(false);
        BlockUI.gameObject.SetActive(false);
        CristalUI.gameObject.SetActive(true);
        ChangeUI.gameObject.SetActive(false);
        CartUI.gameObject.SetActive(false);
        currentButton = 3;
    }
    public void CartButton()
    {
        AnimalUI.gameObject.SetActive(false);
        BlockUI.gameObject.SetActive(false);
        CristalUI.gameObject.SetActive(false);
        ChangeUI.gameObject.SetActive(false);
        CartUI.gameObject.SetActive(true);
        currentButton = 1;
    }
    public void ChangeButton()
    {
        AnimalUI.gameObject.SetActive(false);
        BlockUI.gameObject.SetActive(false);
        CristalUI.gameObject.SetActive(false);
        ChangeUI.gameObject.SetActive(true);
        CartUI.gameObject.SetActive(false);
        currentButton = 0;
    }

    //돈부족 팝업
    public void CoinShortagePopup()
    {
        // Turning the notice off before on makes it go through disable and enable even when it is
        // already showing, so anything that runs on enable plays again.
        CoinPopup.gameObject.SetActive(false);
        CoinPopup.gameObject.SetActive(true);
    }

    public void ChangeBlockPopupOn()
    {
        // Closes every popup first so the block change popup is the only one showing. This group
        // of openers does not add the shared close button.
        AllPopupOff();
        BlockChangePopups.gameObject.SetActive(true);
    }

    public void SellBlockPopupOn()
    {
        AllPopupOff();
        BlockSellPopup.gameObject.SetActive(true);
    }

    public void CouponPopupOn()
    {
        AllPopupOff();
        CouponPopup.gameObject.SetActive(true);
    }

    public void CouponResultPopupOn()
    {
        AllPopupOff();
        CounponResultPopup.gameObject.SetActive(true);
    }

    //돈 팝업 페이드
    public void CoinPopupFade()
    {
        // Deactivates the coin notice at once; the other Fade methods below do the same for their
        // own notices.
        CoinPopup.gameObject.SetActive(false);
    }

    public void CreditPopupOn()
    {
        // A time scale of 0 stops time-scaled updates and pauses coroutines waiting on
        // WaitForSeconds until CreditPopupOff restores it to 1.
        Time.timeScale = 0.0f;
        // AllPopupOff also hides CreditPopup, so the popup is reactivated after the canvas swap
        // below.
        AllPopupOff();
        canvas1.gameObject.SetActive(false);
        canvas2.gameObject.SetActive(true);
        CreditPopup.gameObject.SetActive(true);
    }

    public void CreditPopupOff()
    {
        // Restores normal time before swapping the canvases back and hiding the credits.
        Time.timeScale = 1.0f;
        canvas1.gameObject.SetActive(true);
        canvas2.gameObject.SetActive(false);
        CreditPopup.gameObject.SetActive(false);
    }

    public void GreenSpeedPopupOn()
    {
        AllPopupOff();
        // Panel-style openers clear all popups, show the close button, then show the panel. The
        // close button must come after AllPopupOff, or it would be turned off again.
        CloseBtnCreate();
        GreenSpeedPopup.gameObject.SetActive(true);
    }

    public void Cart1PupupOn()
    {
        // The twelve cart openers differ only in which cart popup they show; each replaces any
        // open popup.
        AllPopupOff();
        CloseBtnCreate();
        Cart1Popup.gameObject.SetActive(true);
    }

    public void Cart2PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart2Popup.gameObject.SetActive(true);
    }

    public void Cart3PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart3Popup.gameObject.SetActive(true);
    }

    public void Cart4PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart4Popup.gameObject.SetActive(true);
    }

    public void Cart5PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart5Popup.gameObject.SetActive(true);
    }

    public void Cart6PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart6Popup.gameObject.SetActive(true);
    }

    public void Cart7PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart7Popup.gameObject.SetActive(true);
    }

    public void Cart8PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart8Popup.gameObject.SetActive(true);
    }

    public void Cart9PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart9Popup.gameObject.SetActive(true);
    }

    public void Cart10PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart10Popup.gameObject.SetActive(true);
    }

    public void Cart11PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart11Popup.gameObject.SetActive(true);
    }

    public void Cart12PupupOn()
    {
        AllPopupOff();
        CloseBtnCreate();
        Cart12Popup.gameObject.SetActive(true);
    }

    public void ChangePopupOn()
    {
        AllPopupOff();
        BlockChangePopup.gameObject.SetActive(true);
    }

    void LevelUpPopup()
    {
        // Plays the level-up sound and restarts the level notice. Every successful level-up calls
        // this before the purchase is applied.
        SM.LevelUpSound();
        LevelPopup.gameObject.SetActive(false);
        LevelPopup.gameObject.SetActive(true);
    }

    public void LevelPopupFade()
    {
        LevelPopup.gameObject.SetActive(false);
    }

    //재료부족 팝업
    public void MaterialShortagePopup()
    {
        // Restarting the notice replays it when it is already visible, as with the coin notice.
        MaterialPopup.gameObject.SetActive(false);
        MaterialPopup.gameObject.SetActive(true);
    }

    //재료 팝업 페이드
    public void MaterialPopupFade()
    {
        MaterialPopup.gameObject.SetActive(false);
    }

    //최고 레벨 팝업
    public void FullLevelUpPopup()
    {
        // Off then on, so repeated presses at max level replay the notice.
        FullLvPopup.gameObject.SetActive(false);
        FullLvPopup.gameObject.SetActive(true);
    }

    //최고 레벨 팝업 페이드
    public void FullLevelUpFade()
    {
        FullLvPopup.gameObject.SetActive(false);
    }

    public void CloudPopupOn()
    {
        // Off then on, so the cloud notice replays even when it is already visible.
        CloudPopup.gameObject.SetActive(false);
        CloudPopup.gameObject.SetActive(true);
    }

    public void CloudPopupFade()
    {
        CloudPopup.gameObject.SetActive(false);
    }

    public void InappSuccesOn()
    {
        // Off then on, so a second purchase in a row replays the success notice.
        InappSuccessPopup.gameObject.SetActive(false);
        InappSuccessPopup.gameObject.SetActive(true);
    }

    public void InappSuccesFade()
    {
        InappSuccessPopup.gameObject.SetActive(false);
    }

    public void LegendBlockPopupOn()
    {
        // Closing every popup here also hides the animal panel whose level-up led to the unlock,
        // leaving only the legend popup and the close button.
        AllPopupOff();
        CloseBtnCreate();
        LegendBlockPopup.gameObject.SetActive(true);
    }

    public void ReviewPopupOn()
    {
        AllPopupOff();
        reviewPopup.gameObject.SetActive(true);
    }

    public void ReviewOk()
    {
        // Opens the game's store page in the system browser, then adds 20 crystals to the stored
        // count: a stored 35 becomes 55.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EldaLin.BOG");
        int cristalcount = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);
        cristalcount += 20;
        ObscuredPrefs.SetInt("CRISTALCOUNT", cristalcount);
        // UIScore receives the new total, not the 20 just added, as with every Plus call in this
        // class.
        scoreUI.CristalPlus(cristalcount);
        AllPopupOff();
        // Stores a review flag of 1 and flushes it together with the crystal write above.
        ObscuredPrefs.SetInt("REVIEW", 1);
        ObscuredPrefs.Save();
    }

    public void HomePage()
    {
        // Opens an external community web page in the system browser.
        Application.OpenURL("http://cafe.naver.com/eldalin");
    }

    public void SharePopupOn()
    {
        // Unlike most openers, this does not close other popups first, so it can appear over
        // whatever is open.
        SharePopup.gameObject.SetActive(true);
    }

    public void ReviewGo()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EldaLin.BOG");
    }

    void Update()
    {
        // Escape is also what the Android back key reports, so both it and Space lead here.
        if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
        {
            // The credits are checked first because AllPopupOff would hide them without restoring
            // the time scale or swapping the canvases back.
            if (CreditPopup.gameObject.activeSelf == true)
            {
                CreditPopupOff();
            }
            else if (PigPopup.gameObject.activeSelf || RabbitPopup.gameObject.activeSelf || PenguinPopup.gameObject.activeSelf || BirdPopup.gameObject.activeSelf
                || FireflyPopup.gameObject.activeSelf || MonkeyPopup.gameObject.activeSelf || SnakePopup.gameObject.activeSelf || GiraffePopup.gameObject.activeSelf
                || HippoPopup.gameObject.activeSelf || ElephantPopup.gameObject.activeSelf || PandaPopup.gameObject.activeSelf || PigEvolvePopup.gameObject.activeSelf
                || RabbitEvolvePopup.gameObject.activeSelf || SnakeEvolvePopup.gameObject.activeSelf || BirdEvolvePopup.gameObject.activeSelf || MonkeyEvolvePopup.gameObject.activeSelf
                || PenguinEvolvePopup.gameObject.activeSelf || GiraffeEvolvePopup.gameObject.activeSelf || HippoEvolvePopup.gameObject.activeSelf || PandaEvolvePopup.gameObject.activeSelf
                || LegendBlockPopup.gameObject.activeSelf || Setting.gameObject.activeSelf || ElephantEvolvePopup.gameObject.activeSelf || ExitPopup.gameObject.activeSelf || CreditPopup.gameObject.activeSelf
                || close_button.gameObject.activeSelf ||Cart1Popup.gameObject.activeSelf || Cart2Popup.gameObject.activeSelf || Cart3Popup.gameObject.activeSelf || Cart4Popup.gameObject.activeSelf || Cart5Popup.gameObject.activeSelf
                || Cart6Popup.gameObject.activeSelf || Cart7Popup.gameObject.activeSelf || Cart8Popup.gameObject.activeSelf || Cart9Popup.gameObject.activeSelf || Cart10Popup.gameObject.activeSelf
                || Cart11Popup.gameObject.activeSelf || Cart12Popup.gameObject.activeSelf || GreenSpeedPopup.gameObject.activeSelf || reviewPopup.gameObject.activeSelf || BlockChangePopup.gameObject.activeSelf
                || CheethaPopup.gameObject.activeSelf || CheethaEvolvePopup.gameObject.activeSelf || OctopusPopup.gameObject.activeSelf || OctopusEvolvePopup.gameObject.activeSelf
                || DuckPopup.gameObject.activeSelf || DuckEvolvePopup.gameObject.activeSelf || MousePopup.gameObject.activeSelf || MouseEvolvePopup.gameObject.activeSelf || SharePopup.gameObject.activeSelf || SunPopup.gameObject.activeSelf
                || CounponResultPopup.gameObject.activeSelf || CouponPopup.gameObject.activeSelf || BlockChangePopups.gameObject.activeSelf || CloudPopup.gameObject.activeSelf || InappSuccessPopup.gameObject.activeSelf
                || FireflyEvolvePopup.gameObject.activeSelf || CowPopup.gameObject.activeSelf || CowEvolvePopup.gameObject.activeSelf || BlockSellPopup.gameObject.activeSelf
                || SunResultPopup.gameObject.activeSelf || dove_game_popup.gameObject.activeSelf)
            {
                // Any popup in the list, or the close button, being active counts as open, and one
                // press closes them all at once. The list matches what AllPopupOff turns off, so a
                // visible exit popup is closed by a second press rather than reopened.
                AllPopupOff();
            }
            else
            {
                // With nothing open, the press opens the exit popup.
                ExitPopupOn();
            }
        }
    }

    public void ExitPopupOn()
    {
        // Clears everything else so the exit popup is the only one showing; no close button is
        // added.
        AllPopupOff();
        ExitPopup.gameObject.SetActive(true);
    }
    /// <summary>
    /// Deactivates every panel-style popup, the close button and the dove popup in one pass. It
    /// leaves the short notices, the canvases and the time scale untouched. A new popup that should
    /// close with the back key needs adding both here and to Update's check.
    /// </summary>
    public void AllPopupOff()
    {
        PigPopup.gameObject.SetActive(false);
        RabbitPopup.gameObject.SetActive(false);
        PenguinPopup.gameObject.SetActive(false);
        BirdPopup.gameObject.SetActive(false);
        MonkeyPopup.gameObject.SetActive(false);
        SnakePopup.gameObject.SetActive(false);
        GiraffePopup.gameObject.SetActive(false);
        HippoPopup.gameObject.SetActive(false);
        ElephantPopup.gameObject.SetActive(false);
        PandaPopup.gameObject.SetActive(false);
        PigEvolvePopup.gameObject.SetActive(false);
        RabbitEvolvePopup.gameObject.SetActive(false);
        PenguinEvolvePopup.gameObject.SetActive(false);
        BirdEvolvePopup.gameObject.SetActive(false);
        MonkeyEvolvePopup.gameObject.SetActive(false);
        SnakeEvolvePopup.gameObject.SetActive(false);
        GiraffeEvolvePopup.gameObject.SetActive(false);
        HippoEvolvePopup.gameObject.SetActive(false);
        ElephantEvolvePopup.gameObject.SetActive(false);
        PandaEvolvePopup.gameObject.SetActive(false);
        LegendBlockPopup.gameObject.SetActive(false);
        Setting.gameObject.SetActive(false);
        ExitPopup.gameObject.SetActive(false);
        CreditPopup.gameObject.SetActive(false);
        close_button.gameObject.SetActive(false);
        Cart1Popup.gameObject.SetActive(false);
        Cart2Popup.gameObject.SetActive(false);
        Cart3Popup.gameObject.SetActive(false);
        Cart4Popup.gameObject.SetActive(false);
        Cart5Popup.gameObject.SetActive(false);
        Cart6Popup.gameObject.SetActive(false);
        Cart7Popup.gameObject.SetActive(false);
        Cart8Popup.gameObject.SetActive(false);
        Cart9Popup.gameObject.SetActive(false);
        Cart10Popup.gameObject.SetActive(false);
        Cart11Popup.gameObject.SetActive(false);
        Cart12Popup.gameObject.SetActive(false);
        GreenSpeedPopup.gameObject.SetActive(false);
        reviewPopup.gameObject.SetActive(false);
        BlockChangePopup.gameObject.SetActive(false);
        CheethaPopup.gameObject.SetActive(false);
        CheethaEvolvePopup.gameObject.SetActive(false);
        OctopusPopup.gameObject.SetActive(false);
        OctopusEvolvePopup.gameObject.SetActive(false);
        DuckPopup.gameObject.SetActive(false);
        DuckEvolvePopup.gameObject.SetActive(false);
        MousePopup.gameObject.SetActive(false);
        MouseEvolvePopup.gameObject.SetActive(false);
        FireflyPopup.gameObject.SetActive(false);
        FireflyEvolvePopup.gameObject.SetActive(false);
        CowPopup.gameObject.SetActive(false);
        CowEvolvePopup.gameObject.SetActive(false);
        SharePopup.gameObject.SetActive(false);
        SunPopup.gameObject.SetActive(false);
        SunResultPopup.gameObject.SetActive(false);
        CounponResultPopup.gameObject.SetActive(false);
        CouponPopup.gameObject.SetActive(false);
        BlockChangePopups.gameObject.SetActive(false);
        BlockSellPopup.gameObject.SetActive(false);
		dove_game_popup.gameObject.SetActive(false);
        CloudPopup.gameObject.SetActive(false);
        InappSuccessPopup.gameObject.SetActive(false);
    }

    IEnumerator DoveGamePopupOn()
    {
        // Waits four seconds of scaled time after Start, then closes any popup the player opened
        // in the meantime before showing the dove game popup.
        yield return new WaitForSeconds(4f);
		AllPopupOff();
        dove_game_popup.gameObject.SetActive(true);
    }

    public void DoveGameUrl()
    {
        // Opens another app's store page in the system browser.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EldaLin.DoveGame");
    }

	public void ShurikenGameUrl()
	{
		// Opens a second app's store page in the system browser, the same way DoveGameUrl does.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldalin.ShurikenGame");
	}

    public void SettingPopupOn()
    {
        // Clears all popups so settings are the only panel showing; no close button is added.
        AllPopupOff();
        Setting.gameObject.SetActive(true);
    }

    public void LevelUpParticleOn(Image pos, float posY)
    {
        // Uses the first inactive particle of the five, in index order; when all five are active
        // the call shows nothing. The particle goes to the target's world x and y plus posY, with
        // z set to 0 by the Vector2 conversion. It is then parented to the target, which keeps the
        // world position just set and makes it follow and hide with that target. Each particle is
        // deactivated one second later.
        if (!level_up_particle[0].activeSelf)
        {
            level_up_particle0.gameObject.SetActive(true);
            level_up_particle0.position = new Vector2(pos.transform.position.x, pos.transform.position.y + posY);
            level_up_particle0.parent = pos.transform;

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[0]));
        }
        else if (!level_up_particle[1].activeSelf)
        {
            level_up_particle1.gameObject.SetActive(true);
            level_up_particle1.position = new Vector2(pos.transform.position.x, pos.transform.position.y + posY);
            level_up_particle1.parent = pos.transform;

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[1]));
        }
        else if (!level_up_particle[2].activeSelf)
        {
            level_up_particle2.gameObject.SetActive(true);
            level_up_particle2.position = new Vector2(pos.transform.position.x, pos.transform.position.y + posY);
            level_up_particle2.parent = pos.transform;

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[2]));
        }
        else if (!level_up_particle[3].activeSelf)
        {
            level_up_particle3.gameObject.SetActive(true);
            level_up_particle3.position = new Vector2(pos.transform.position.x, pos.transform.position.y + posY);
            level_up_particle3.parent = pos.transform;

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[3]));
        }
        else if (!level_up_particle[4].activeSelf)
        {
            level_up_particle4.gameObject.SetActive(true);
            level_up_particle4.position = new Vector2(pos.transform.position.x, pos.transform.position.y + posY);
            level_up_particle4.parent = pos.transform;

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[4]));
        }

    }
    public void LevelUpParticleOn(Transform pos, float posY)
    {
        // Same pool and one-second timing as the Image overload, but the particle is only moved,
        // not reparented, so it keeps whatever parent it was last given.
        if (!level_up_particle[0].activeSelf)
        {
            level_up_particle0.gameObject.SetActive(true);
            level_up_particle0.position = new Vector2(pos.position.x, pos.position.y + posY);

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[0]));
        }
        else if (!level_up_particle[1].activeSelf)
        {
            level_up_particle1.gameObject.SetActive(true);
            level_up_particle1.position = new Vector2(pos.position.x, pos.position.y + posY);

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[1]));
        }
        else if (!level_up_particle[2].activeSelf)
        {
            level_up_particle2.gameObject.SetActive(true);
            level_up_particle2.position = new Vector2(pos.position.x, pos.position.y + posY);

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[2]));
        }
        else if (!level_up_particle[3].activeSelf)
        {
            level_up_particle3.gameObject.SetActive(true);
            level_up_particle3.position = new Vector2(pos.position.x, pos.position.y + posY);

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[3]));
        }
        else if (!level_up_particle[4].activeSelf)
        {
            level_up_particle4.gameObject.SetActive(true);
            level_up_particle4.position = new Vector2(pos.position.x, pos.position.y + posY);

            StartCoroutine(RemoveLevelUpParticle(level_up_particle[4]));
        }

    }


    /// <summary>
    /// Deactivates the given particle after one second of scaled time, which returns it to the pool
    /// LevelUpParticleOn draws from.
    /// </summary>
    IEnumerator RemoveLevelUpParticle(GameObject par)
    {
        yield return new WaitForSeconds(1f);
        par.gameObject.SetActive(false);
    }

    IEnumerator RemoveEvolveParticle()
    {
        // Ends evolution slot 0 after 2.5 seconds of scaled time; RemoveEvolveParticle2 does the
        // same for slot 1.
        yield return new WaitForSeconds(2.5f);
        EvolveParticle[0].gameObject.SetActive(false);
    }

    IEnumerator RemoveEvolveParticle2()
    {
        yield return new WaitForSeconds(2.5f);
        EvolveParticle[1].gameObject.SetActive(false);
    }

    void EvolveParticleOn()
    {
        // Plays the sound, then starts the first free evolution particle and schedules it off
        // after 2.5 seconds. The level-up pool slot with the same index is also scheduled off
        // after one second. If both evolution slots are busy no particle starts, but the evolve
        // notice is still scheduled.
        SM.LevelUpSound();

        if (!EvolveParticle[0].activeSelf)
        {
            EvolveParticle[0].gameObject.SetActive(true);
            StartCoroutine(RemoveLevelUpParticle(level_up_particle[0]));
            StartCoroutine(RemoveEvolveParticle());
        }
        else if (!EvolveParticle[1].activeSelf)
        {
            EvolveParticle[1].gameObject.SetActive(true);
            StartCoroutine(RemoveLevelUpParticle(level_up_particle[1]));
            StartCoroutine(RemoveEvolveParticle2());
        }
        StartCoroutine(EvolvePopupOn());
    }

    IEnumerator EvolvePopupOn()
    {
        // Restarts the evolve notice 1.5 seconds after the evolution effect begins, so it appears
        // while the particle is still playing.
        yield return new WaitForSeconds(1.5f);
        EvolvePopup.gameObject.SetActive(false);
        EvolvePopup.gameObject.SetActive(true);
    }

    public void EvolvePopupOff()
    {
        EvolvePopup.gameObject.SetActive(false);
    }

    public void PigTextUpgrade()
    {
        // Redraws the pig panel from the static Pig tables indexed by level and evolveLevel. The
        // stored LEGENDBLOCKPIG value decides which branch applies, and only a value of 1 counts
        // as unlocked.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKPIG",0);

        if (LegendBlockCheck == 1)
        {
            // Legend bonus: speed times 1.1 and persent plus 10. A summed speed of 2.5 reads about
            // 2.75 m/s, and 20 percent reads 30%.
            PigSpeed.text = (((Pig.realSpeed[Pig.level] + Pig.evolveRealSpeed[Pig.evolveLevel])*1.1f)).ToString() + "m/s";
            PigPersent.text = ((Pig.persent[Pig.level] + Pig.evolvePersent[Pig.evolveLevel]) +10).ToString() + "%";
        }
        else
        {
            PigSpeed.text = ((Pig.realSpeed[Pig.level] + Pig.evolveRealSpeed[Pig.evolveLevel])).ToString() + "m/s";
            PigPersent.text = (Pig.persent[Pig.level] + Pig.evolvePersent[Pig.evolveLevel]).ToString() + "%";
        }
            
        // Level is shown one-based: level 4 fills half the bar and reads 5.
        PigLevelBar.fillAmount = (Pig.level + 1) / 10.0f;

        PigLevel.text = (Pig.level + 1).ToString();

        // n0 formats with group separators and no decimals. With coin[level] of 1200 and
        // evolveLevel 2 the price is 3600, shown as 3,600 in a culture that groups with commas.
        PigCoin.text = (Pig.coin[Pig.level] * (Pig.evolveLevel + 1)).ToString("n0");
        PigEvolveCoin.text = Pig.evolveCoin[Pig.evolveLevel].ToString("n0");
        PigEvolveBlock.text = Pig.evolveBlock[Pig.evolveLevel].ToString();
        pigEvolveCristal.text = Pig.evolveCristal[Pig.evolveLevel].ToString();

        // From level 9 the level-up button gives way to the full-level marker.
        if (Pig.level >= 9)
        {
            PigFullLevelUp.gameObject.SetActive(true);
            PigLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            PigFullLevelUp.gameObject.SetActive(false);
            PigLevelUpBtn.gameObject.SetActive(true);
        }

    }

    public void PigPopupOn()
    {
        // Clears every popup, shows the close button, then shows the pig panel.
        AllPopupOff();
        CloseBtnCreate();

        PigPopup.gameObject.SetActive(true);
    }

    public void PigEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        PigEvolvePopup.gameObject.SetActive(true);
    }

    //펫 레벨업
    public void PigLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // The price grows with evolutions: coin[level] times (evolveLevel + 1). A table value of
        // 500 costs 500 at evolveLevel 0 and 2000 at evolveLevel 3. The level must also be below
        // 9.
        if (score >= (Pig.coin[Pig.level] * (Pig.evolveLevel + 1)) && Pig.level < 9)
        {
            // The particle and notice start before the purchase is applied; the particle is
            // parented to the pig's level bar.
            LevelUpParticleOn(PigLevelBar, 0.4f);
            LevelUpPopup();
            // The cost is computed from the current level before Pig.LevelUp runs, so it matches
            // the price the panel showed.
            long cost = (Pig.coin[Pig.level] * (Pig.evolveLevel + 1));
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Pig.LevelUp();
            // UIScore receives the balance left after the deduction.
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // Legend unlock: evolveLevel 3 with level 9 after this level-up. The flag is saved and
            // flushed before PigTextUpgrade below, so the refreshed panel already shows the bonus.
            if (Pig.evolveLevel >= 3 && Pig.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKPIG", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            CPigState.PigUpdate();
            PigTextUpgrade();
        }
        else
        {
            // At max level the press does nothing. Otherwise the failure is a coin shortage, and
            // the coin notice restarts.
            if (Pig.level >= 9)
                return;
            
            CoinShortagePopup();
        }
    }

    //펫 진화
    public void EvolvePig()
    {
        // Only evolveLevel 0, 1 and 2 pass this guard, so an animal can evolve at most three
        // times.
        if (Pig.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        int pink = ObscuredPrefs.GetInt("PINKCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        // All four must hold: coins, pink blocks and crystals each at least the cost for the
        // current evolveLevel, and level at least 9. Any miss, including a level below 9, shows
        // the material notice rather than the coin notice.
        if (score >= Pig.evolveCoin[Pig.evolveLevel] && pink >= Pig.evolveBlock[Pig.evolveLevel] && Pig.level >= 9 && cristal >= Pig.evolveCristal[Pig.evolveLevel])
        {
            EvolveParticleOn();

            // Each deduction reuses the evolveLevel index the check above used, and all three run
            // before the LevelDown and EvolveLevelUp calls.
            int cost = Pig.evolveCoin[Pig.evolveLevel];
            score -= cost;
            // Each balance is written back and its new total passed to UIScore straight after.
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            pink -= Pig.evolveBlock[Pig.evolveLevel];
            ObscuredPrefs.SetInt("PINKCOUNT", pink);
            scoreUI.PinkBlockPlus(pink);

            cristal -= Pig.evolveCristal[Pig.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Pig.LevelDown();
            Pig.EvolveLevelUp();

            // After the static data changes, the updates run in order: panel text, the static pig
            // update, the scene instance's grade update, the pink block price through BS, then the
            // badges.
            PigTextUpgrade();
            CPigState.PigUpdate();
            CPigStateScript.PigGradeUpdate();
            BS.PinkBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void RabbitTextUpgrade()
    {
        // Redraws the rabbit panel the same way as the pig's, keyed on the stored
        // LEGENDBLOCKRABBIT value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKRABBIT", 0);

        if (LegendBlockCheck == 1)
        {
            // Rabbit legend: speed times 1.3 and cooltime 0.1 shorter, shown with two decimals. A
            // cooltime of 1.5 minus 0.3 reads 1.20, or 1.10 with the flag.
            RabbitSpeed.text = (((Rabbit.realSpeed[Rabbit.level] + Rabbit.evolveRealSpeed[Rabbit.evolveLevel]) *1.3f)).ToString() + "m/s";
            RabbitCooltime.text = ((Rabbit.cooltime[Rabbit.level] - Rabbit.evolvecooltime[Rabbit.evolveLevel])-0.1f).ToString("n2") + "초";
        }
        else
        {
            RabbitSpeed.text = ((Rabbit.realSpeed[Rabbit.level] + Rabbit.evolveRealSpeed[Rabbit.evolveLevel])).ToString() + "m/s";
            RabbitCooltime.text = (Rabbit.cooltime[Rabbit.level] - Rabbit.evolvecooltime[Rabbit.evolveLevel]).ToString("n2") + "초";
        }
            
        // Same one-based level display and tenths fill as every other animal.
        RabbitLevelBar.fillAmount = (Rabbit.level + 1) / 10.0f;

        RabbitLevel.text = (Rabbit.level + 1).ToString();

        RabbitCoin.text = (Rabbit.coin[Rabbit.level] * (Rabbit.evolveLevel + 1)).ToString("n0");
        RabbitEvolveCoin.text = Rabbit.evolveCoin[Rabbit.evolveLevel].ToString("n0");
        RabbitEvolveBlock.text = Rabbit.evolveBlock[Rabbit.evolveLevel].ToString();
        RabbitEvolveCristal.text = Rabbit.evolveCristal[Rabbit.evolveLevel].ToString();

        // Only one of the level-up button and the full-level marker is visible: the marker from
        // level 9 on.
        if (Rabbit.level >= 9)
        {
            RabbitFullLevelUp.gameObject.SetActive(true);
            RabbitLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            RabbitFullLevelUp.gameObject.SetActive(false);
            RabbitLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void RabbitPopupOn()
    {
        // Clears every popup, shows the close button, then shows the rabbit panel.
        AllPopupOff();
        CloseBtnCreate();

        RabbitPopup.gameObject.SetActive(true);
    }

    public void RabbitEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        RabbitEvolvePopup.gameObject.SetActive(true);
    }

    public void RabbitLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule as the pig: coin[level] times (evolveLevel + 1), allowed only below
        // level 9.
        if (score >= (Rabbit.coin[Rabbit.level] * (Rabbit.evolveLevel + 1)) && Rabbit.level < 9)
        {
            LevelUpParticleOn(RabbitLevelBar, 0.4f);
            LevelUpPopup();

            // The deduction uses the level from before Rabbit.LevelUp, so it matches the price
            // displayed.
            score -= (Rabbit.coin[Rabbit.level] * (Rabbit.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Rabbit.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // The legend flag is written and flushed before RabbitTextUpgrade runs, so the bonus
            // shows at once.
            if (Rabbit.evolveLevel >= 3 && Rabbit.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKRABBIT", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }


            CRabiitState.RabbitUpdate();
            RabbitTextUpgrade();
        }
        else
        {
            // Silent at max level; otherwise the coin notice restarts.
            if (Rabbit.level >= 9)
                return;

            CoinShortagePopup();
           
        }
    }

    public void EvolveRabbit()
    {
        // Same three-evolution limit as the pig.
        if (Rabbit.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        int gray = ObscuredPrefs.GetInt("GRAYCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        // Grey blocks stored under GRAYCOUNT are the rabbit's evolve material, alongside coins,
        // crystals and level 9.
        if (score >= Rabbit.evolveCoin[Rabbit.evolveLevel] && gray >= Rabbit.evolveBlock[Rabbit.evolveLevel] && Rabbit.level >= 9 && cristal >= Rabbit.evolveCristal[Rabbit.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Rabbit.evolveCoin[Rabbit.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            // Block and crystal deductions use the same evolveLevel index the check used.
            gray -= Rabbit.evolveBlock[Rabbit.evolveLevel];
            ObscuredPrefs.SetInt("GRAYCOUNT", gray);
            scoreUI.GrayBlockPlus(gray);

            cristal -= Rabbit.evolveCristal[Rabbit.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Rabbit.LevelDown();
            Rabbit.EvolveLevelUp();

            // Panel, static update, grade update, grey block price and badges are refreshed in the
            // same order as EvolvePig.
            RabbitTextUpgrade();
            CRabiitState.RabbitUpdate();
            CRabbitStateScripte.RabbitGradeUpdate();
            BS.GrayBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void PenguinTextUpgrade()
    {
        // Redraws the penguin panel, keyed on the stored LEGENDBLOCKPENGUIN value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKPENGUIN", 0);

        if (LegendBlockCheck == 1)
        {
            // Penguin legend: speed times 1.2 and one extra block. A count of 3 reads 4 with the
            // flag.
            PenguinSpeed.text = (((Penguin.realSpeed[Penguin.level] + Penguin.evolveRealSpeed[Penguin.evolveLevel]) * 1.2f)).ToString() + "m/s";
            PenguinBlockCount.text = (Penguin.blockCount[Penguin.level] + Penguin.evolveBlockCount[Penguin.evolveLevel] + 1).ToString() + "개";
        }
        else
        {
            PenguinSpeed.text = ((Penguin.realSpeed[Penguin.level] + Penguin.evolveRealSpeed[Penguin.evolveLevel])).ToString() + "m/s";
            PenguinBlockCount.text = (Penguin.blockCount[Penguin.level] + Penguin.evolveBlockCount[Penguin.evolveLevel]).ToString() + "개";
        }
            

        PenguinLevelBar.fillAmount = (Penguin.level + 1) / 10.0f;

        PenguinLevel.text = (Penguin.level + 1).ToString();

        PenguinCoin.text = (Penguin.coin[Penguin.level] * (Penguin.evolveLevel + 1)).ToString("n0");
        PenguinEvolveCoin.text = Penguin.evolveCoin[Penguin.evolveLevel].ToString("n0");
        PenguinEvolveBlock.text = Penguin.evolveBlock[Penguin.evolveLevel].ToString();
        PenguinEvolveCristal.text = Penguin.evolveCristal[Penguin.evolveLevel].ToString();

        if (Penguin.level >= 9)
        {
            PenguinFullLevelUp.gameObject.SetActive(true);
            PenguinLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            PenguinFullLevelUp.gameObject.SetActive(false);
            PenguinLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void PenguinPopupOn()
    {
        // Clears every popup, shows the close button, then shows the penguin panel.
        AllPopupOff();
        CloseBtnCreate();

        PenguinPopup.gameObject.SetActive(true);
    }

    public void PenguinEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        PenguinEvolvePopup.gameObject.SetActive(true);
    }

    public void PenguinLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule as the other animals: coin[level] times (evolveLevel + 1), below level 9
        // only.
        if (score >= (Penguin.coin[Penguin.level] * (Penguin.evolveLevel + 1)) && Penguin.level < 9)
        {
            LevelUpParticleOn(PenguinLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Penguin.coin[Penguin.level] * (Penguin.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Penguin.LevelUp();
            scoreUI.CoinPlus(score);

            EvolveImageOn();


            // The legend flag is written before PenguinTextUpgrade below, so the bonus shows on
            // this refresh.
            if (Penguin.evolveLevel >= 3 && Penguin.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKPENGUIN", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
            CPenguinState.PenguinUpdate();
            PenguinTextUpgrade();
        }
        else
        {
            // Silent at max level; otherwise the coin notice restarts.
            if (Penguin.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolvePenguin()
    {
        if (Penguin.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        int navyCount = ObscuredPrefs.GetInt("NAVYCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        // Navy blocks stored under NAVYCOUNT are the penguin's material, with coins, crystals and
        // level 9.
        if (score >= Penguin.evolveCoin[Penguin.evolveLevel] && navyCount >= Penguin.evolveBlock[Penguin.evolveLevel] && Penguin.level >= 9 && cristal >= Penguin.evolveCristal[Penguin.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Penguin.evolveCoin[Penguin.evolveLevel];
            score -= cost;
            // The balances are written here but passed to UIScore only at the end, after the
            // panel, grade and price updates.
            ObscuredPrefs.SetLong("COINCOUNT", score);

            navyCount -= Penguin.evolveBlock[Penguin.evolveLevel];
            ObscuredPrefs.SetInt("NAVYCOUNT", navyCount);

            cristal -= Penguin.evolveCristal[Penguin.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);

            Penguin.LevelDown();
            Penguin.EvolveLevelUp();

            PenguinTextUpgrade();
            CPenguinState.PenguinUpdate();
            CPenguinStateScript.PenguinGradeUpdate();
            BS.NavyBlockPriceUpgrade();
            EvolveImageOn();

            // The counters receive the three new totals last; the totals are the same as when the
            // others pass them straight after each write.
            scoreUI.CoinPlus(score);
            scoreUI.NavyBlockPlus(navyCount);
            scoreUI.CristalPlus(cristal);
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void BirdTextUpgrade()
    {
        // Redraws the bird panel, keyed on the stored LEGENDBLOCKBIRD value; the bird shows no
        // figure besides speed.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKBIRD", 0);

        if (LegendBlockCheck == 1)
        {
            // Bird legend doubles speed: a summed speed of 3 reads 6 m/s.
            BirdSpeed.text = (((Bird.realSpeed[Bird.level] + Bird.evolveRealSpeed[Bird.evolveLevel])*2)).ToString() + "m/s";
        }
        else
        {
            BirdSpeed.text = ((Bird.realSpeed[Bird.level] + Bird.evolveRealSpeed[Bird.evolveLevel])).ToString() + "m/s";
        }



        BirdLevelBar.fillAmount = (Bird.level + 1) / 10.0f;

        BirdLevel.text = (Bird.level + 1).ToString();

        BirdCoin.text = (Bird.coin[Bird.level] * (Bird.evolveLevel + 1)).ToString("n0");
        BirdEvolveCoin.text = Bird.evolveCoin[Bird.evolveLevel].ToString("n0");
        BirdEvolveBlock.text = Bird.evolveBlock[Bird.evolveLevel].ToString();
        BirdEvolveCristal.text = Bird.evolveCristal[Bird.evolveLevel].ToString();

        if (Bird.level >= 9)
        {
            BirdFullLevelUp.gameObject.SetActive(true);
            BirdLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            BirdFullLevelUp.gameObject.SetActive(false);
            BirdLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void BirdPopupOn()
    {
        // Clears every popup, shows the close button, then shows the bird panel.
        AllPopupOff();
        CloseBtnCreate();

        BirdPopup.gameObject.SetActive(true);
    }

    public void BirdEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        BirdEvolvePopup.gameObject.SetActive(true);
    }

    public void BirdLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), allowed only below level 9.
        if (score >= (Bird.coin[Bird.level] * (Bird.evolveLevel + 1)) && Bird.level < 9)
        {
            LevelUpParticleOn(BirdLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Bird.coin[Bird.level] * (Bird.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Bird.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // The legend flag is saved before BirdTextUpgrade, so the doubled speed shows on this
            // refresh.
            if (Bird.evolveLevel >= 3 && Bird.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKBIRD", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
            // Here the panel text is refreshed before the static bird update, the reverse of the
            // pig's order.
            BirdTextUpgrade();
            CBirdState.BirdUpdate();
        }
        else
        {
            if (Bird.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveBird()
    {
        if (Bird.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        int redCount = ObscuredPrefs.GetInt("REDCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        // Red blocks stored under REDCOUNT are the bird's material.
        if (score >= Bird.evolveCoin[Bird.evolveLevel] && redCount >= Bird.evolveBlock[Bird.evolveLevel] && Bird.level >= 9 && cristal >= Bird.evolveCristal[Bird.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Bird.evolveCoin[Bird.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            redCount -= Bird.evolveBlock[Bird.evolveLevel];
            ObscuredPrefs.SetInt("REDCOUNT", redCount);
            scoreUI.RedBlockPlus(redCount);

            cristal -= Bird.evolveCristal[Bird.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            // LevelDown and EvolveLevelUp run only after every balance has been charged at the
            // checked index.
            Bird.LevelDown();
            Bird.EvolveLevelUp();

            BirdTextUpgrade();
            CBirdState.BirdUpdate();
            CBirdStateScript.BirdGradeUpdate();
            BS.RedBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }
    public void MonkeyTextUpgrade()
    {
        // Redraws the monkey panel, keyed on the stored LEGENDBLOCKMONKEY value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKMONKEY", 0);

        if (LegendBlockCheck == 1)
        {
            // Monkey legend: speed times 1.1 and persent plus 4, a smaller boost than the pig's
            // plus 10. 12 percent reads 16%.
            MonkeySpeed.text = (((Monkey.realSpeed[Monkey.level] + Monkey.evolveRealSpeed[Monkey.evolveLevel])*1.1f)).ToString() + "m/s";
            MonkeyPersent.text = ((Monkey.persent[Monkey.level] + Monkey.evolvePersent[Monkey.evolveLevel]) + 4).ToString() + "%";
        }
        else
        {
            MonkeySpeed.text = ((Monkey.realSpeed[Monkey.level] + Monkey.evolveRealSpeed[Monkey.evolveLevel])).ToString() + "m/s";
            MonkeyPersent.text = (Monkey.persent[Monkey.level] + Monkey.evolvePersent[Monkey.evolveLevel]).ToString() + "%";
        }
        
        MonkeyLevelBar.fillAmount = (Monkey.level + 1) / 10.0f;

        MonkeyLevel.text = (Monkey.level + 1).ToString();

        MonkeyCoin.text = (Monkey.coin[Monkey.level] * (Monkey.evolveLevel + 1)).ToString("n0");
        MonkeyEvolveCoin.text = Monkey.evolveCoin[Monkey.evolveLevel].ToString("n0");
        MonkeyEvolveBlock.text = Monkey.evolveBlock[Monkey.evolveLevel].ToString();
        MonkeyEvolveCristal.text = Monkey.evolveCristal[Monkey.evolveLevel].ToString();

        if (Monkey.level >= 9)
        {
            MonkeyFullLevelUp.gameObject.SetActive(true);
            MonkeyLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            MonkeyFullLevelUp.gameObject.SetActive(false);
            MonkeyLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void MonkeyPopupOn()
    {
        // Clears every popup, shows the close button, then shows the monkey panel.
        AllPopupOff();
        CloseBtnCreate();

        MonkeyPopup.gameObject.SetActive(true);
    }

    public void MonkeyEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        MonkeyEvolvePopup.gameObject.SetActive(true);
    }

    public void MonkeyLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Monkey.coin[Monkey.level] * (Monkey.evolveLevel + 1)) && Monkey.level < 9)
        {
            LevelUpParticleOn(MonkeyLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Monkey.coin[Monkey.level] * (Monkey.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Monkey.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // The flag is written before MonkeyTextUpgrade below, so the bonus shows at once.
            if (Monkey.evolveLevel >= 3 && Monkey.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKMONKEY", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
            MonkeyTextUpgrade();
            CMonkey.MonkeyUpdate();
        }
        else
        {
            if (Monkey.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveMonkey()
    {
        if (Monkey.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Brown blocks stored under BROWNCOUNT are the monkey's material.
        int brownCount = ObscuredPrefs.GetInt("BROWNCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Monkey.evolveCoin[Monkey.evolveLevel] && brownCount >= Monkey.evolveBlock[Monkey.evolveLevel] && Monkey.level >= 9 && cristal >= Monkey.evolveCristal[Monkey.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Monkey.evolveCoin[Monkey.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            brownCount -= Monkey.evolveBlock[Monkey.evolveLevel];
            ObscuredPrefs.SetInt("BROWNCOUNT", brownCount);
            scoreUI.BrownBlockPlus(brownCount);

            cristal -= Monkey.evolveCristal[Monkey.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Monkey.LevelDown();
            Monkey.EvolveLevelUp();

            // Panel, static CMonkey update, grade update, brown block price and badges are
            // refreshed in the usual order.
            MonkeyTextUpgrade();
            CMonkey.MonkeyUpdate();
            CMonkeyStateScript.MonkeyGradeUpdate();
            BS.BrownBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void SnakeTextUpgrade()
    {
        // Redraws the snake panel, keyed on the stored LEGENDBLOCKSNAKE value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKSNAKE", 0);

        if (LegendBlockCheck == 1)
        {
            // Snake legend adds one to the block count; the snake panel has no speed line.
            SnakeBlockCount.text = (Snake.blockCount[Snake.level] + Snake.evolveBlockCount[Snake.evolveLevel]+1).ToString() + "개";
        }
        else
        {
            SnakeBlockCount.text = (Snake.blockCount[Snake.level] + Snake.evolveBlockCount[Snake.evolveLevel]).ToString() + "개";
        }
            

        SnakeLevelBar.fillAmount = (Snake.level + 1) / 10.0f;

        SnakeLevel.text = (Snake.level + 1).ToString();

        SnakeCoin.text = (Snake.coin[Snake.level] * (Snake.evolveLevel + 1)).ToString("n0");
        SnakeEvolveCoin.text = Snake.evolveCoin[Snake.evolveLevel].ToString("n0");
        SnakeEvolveBlock.text = Snake.evolveBlock[Snake.evolveLevel].ToString();
        SnakeEvolveCristal.text = Snake.evolveCristal[Snake.evolveLevel].ToString();

        if (Snake.level >= 9)
        {
            SnakeFullLevelUp.gameObject.SetActive(true);
            SnakeLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            SnakeFullLevelUp.gameObject.SetActive(false);
            SnakeLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void SnakePopupOn()
    {
        // Clears every popup, shows the close button, then shows the snake panel.
        AllPopupOff();
        CloseBtnCreate();

        SnakePopup.gameObject.SetActive(true);
    }

    public void SnakeEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        SnakeEvolvePopup.gameObject.SetActive(true);
    }

    public void SnakeLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Snake.coin[Snake.level] * (Snake.evolveLevel + 1)) && Snake.level < 9)
        {
            LevelUpParticleOn(SnakeLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Snake.coin[Snake.level] * (Snake.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Snake.LevelUp();
            scoreUI.CoinPlus(score);
            // Text and static update run here and again after the legend check; the second pair
            // picks up the legend flag if it was just written.
            SnakeTextUpgrade();
            CSnakeState.SnakeUpdate();
            EvolveImageOn();

            if (Snake.evolveLevel >= 3 && Snake.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKSNAKE", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            SnakeTextUpgrade();
            CSnakeState.SnakeUpdate();
        }
        else
        {
            // Silent at max level; otherwise the coin notice restarts.
            if (Snake.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveSnake()
    {
        if (Snake.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Green blocks stored under GREENCOUNT are the snake's material.
        int greenCount = ObscuredPrefs.GetInt("GREENCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Snake.evolveCoin[Snake.evolveLevel] && greenCount >= Snake.evolveBlock[Snake.evolveLevel] && Snake.level >= 9 && cristal >= Snake.evolveCristal[Snake.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Snake.evolveCoin[Snake.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            greenCount -= Snake.evolveBlock[Snake.evolveLevel];
            ObscuredPrefs.SetInt("GREENCOUNT", greenCount);
            scoreUI.GreenBlockPlus(greenCount);

            cristal -= Snake.evolveCristal[Snake.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Snake.LevelDown();
            Snake.EvolveLevelUp();

            // Panel, static update, grade update, green block price and badges are refreshed after
            // the evolution.
            SnakeTextUpgrade();
            CSnakeState.SnakeUpdate();
            CSnakeStateScript.SnakeGradeUpdate();
            BS.GreenBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void GiraffeTextUpgrade()
    {
        // Redraws the giraffe panel, keyed on the stored LEGENDBLOCKGIRAFFE value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE", 0);

        if (LegendBlockCheck == 1)
        {
            GiraffeSpeed.text = (((Giraffe.realSpeed[Giraffe.level] + Giraffe.evolveRealSpeed[Giraffe.evolveLevel])*1.1f)).ToString() + "m/s";
            // Giraffe legend also doubles gold: a summed 15 reads 30 Gold.
            GiraffeGold.text = ((Giraffe.gold[Giraffe.level] + Giraffe.evolveGold[Giraffe.evolveLevel])*2).ToString() + "Gold";
        }
        else
        {
            GiraffeSpeed.text = ((Giraffe.realSpeed[Giraffe.level] + Giraffe.evolveRealSpeed[Giraffe.evolveLevel])).ToString() + "m/s";
            GiraffeGold.text = (Giraffe.gold[Giraffe.level] + Giraffe.evolveGold[Giraffe.evolveLevel]).ToString() + "Gold";
        }
            
        GiraffeLevelBar.fillAmount = (Giraffe.level + 1) / 10.0f;

        GiraffeLevel.text = (Giraffe.level + 1).ToString();

        GiraffeCoin.text = (Giraffe.coin[Giraffe.level] * (Giraffe.evolveLevel + 1)).ToString("n0");
        GiraffeEvolveCoin.text = Giraffe.evolveCoin[Giraffe.evolveLevel].ToString("n0");
        GiraffeEvolveBlock.text = Giraffe.evolveBlock[Giraffe.evolveLevel].ToString();
        GiraffeEvolveCristal.text = Giraffe.evolveCristal[Giraffe.evolveLevel].ToString();

        if (Giraffe.level >= 9)
        {
            GiraffeFullLevelUp.gameObject.SetActive(true);
            GiraffeLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            GiraffeFullLevelUp.gameObject.SetActive(false);
            GiraffeLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void GiraffePopupOn()
    {
        // Clears every popup, shows the close button, then shows the giraffe panel.
        AllPopupOff();
        CloseBtnCreate();

        GiraffePopup.gameObject.SetActive(true);
    }

    public void GiraffeEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        GiraffeEvolvePopup.gameObject.SetActive(true);
    }

    public void GiraffeLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Giraffe.coin[Giraffe.level] * (Giraffe.evolveLevel + 1)) && Giraffe.level < 9)
        {
            LevelUpParticleOn(GiraffeLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Giraffe.coin[Giraffe.level] * (Giraffe.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Giraffe.LevelUp();
            scoreUI.CoinPlus(score);
            // As with the snake, text and static update run both before and after the legend
            // check, so the later pair reflects a flag set just now.
            GiraffeTextUpgrade();
            CGiraffeState.GiraffeUpdate();
            EvolveImageOn();

            if (Giraffe.evolveLevel >= 3 && Giraffe.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKGIRAFFE", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            GiraffeTextUpgrade();
            CGiraffeState.GiraffeUpdate();
        }
        else
        {
            if (Giraffe.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveGiraffe()
    {
        if (Giraffe.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Yellow blocks stored under YELLOWCOUNT are the giraffe's material.
        int yellowCount = ObscuredPrefs.GetInt("YELLOWCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Giraffe.evolveCoin[Giraffe.evolveLevel] && yellowCount >= Giraffe.evolveBlock[Giraffe.evolveLevel] && Giraffe.level >= 9 && cristal >= Giraffe.evolveCristal[Giraffe.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Giraffe.evolveCoin[Giraffe.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            yellowCount -= Giraffe.evolveBlock[Giraffe.evolveLevel];
            ObscuredPrefs.SetInt("YELLOWCOUNT", yellowCount);
            scoreUI.YellowBlockPlus(yellowCount);

            cristal -= Giraffe.evolveCristal[Giraffe.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Giraffe.LevelDown();
            Giraffe.EvolveLevelUp();

            // Panel, static update, grade update, yellow block price and badges are refreshed
            // after the evolution.
            GiraffeTextUpgrade();
            CGiraffeState.GiraffeUpdate();
            CGiraffeStateScript.GiraffeGradeUpdate();
            BS.YellowBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void HippoTextUpgrade()
    {
        
        // Redraws the hippo panel. It reads no legend flag, so unlocking the hippo's legend does
        // not change this panel.
        HippoLevelBar.fillAmount = (Hippo.level + 1) / 10.0f;

        HippoLevel.text = (Hippo.level + 1).ToString();

        // Shows the summed count followed by a fixed upper-bound suffix: a sum of 3 reads as 3
        // followed by that suffix.
        HippoBlockCount.text = (Hippo.blockCount[Hippo.level] + Hippo.evolveBlockCount[Hippo.evolveLevel]).ToString() + " ~ 6개";

        HippoCoin.text = (Hippo.coin[Hippo.level] * (Hippo.evolveLevel + 1)).ToString("n0");
        HippoEvolveCoin.text = Hippo.evolveCoin[Hippo.evolveLevel].ToString("n0");
        HippoEvolveBlock.text = Hippo.evolveBlock[Hippo.evolveLevel].ToString();
        HippoEvolveCristal.text = Hippo.evolveCristal[Hippo.evolveLevel].ToString();

        if (Hippo.level >= 9)
        {
            HippoFullLevelUp.gameObject.SetActive(true);
            HippoLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            HippoFullLevelUp.gameObject.SetActive(false);
            HippoLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void HippoPopupOn()
    {
        // Clears every popup, shows the close button, then shows the hippo panel.
        AllPopupOff();
        CloseBtnCreate();

        HippoPopup.gameObject.SetActive(true);
    }

    public void HippoEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        HippoEvolvePopup.gameObject.SetActive(true);
    }

    public void HippoLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Hippo.coin[Hippo.level] * (Hippo.evolveLevel + 1)) && Hippo.level < 9)
        {
            LevelUpParticleOn(HippoLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Hippo.coin[Hippo.level] * (Hippo.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Hippo.LevelUp();
            scoreUI.CoinPlus(score);
            // The panel and static update run before the legend check. The panel has no legend
            // branch, so this order does not change what it shows.
            HippoTextUpgrade();
            CHippo.HippoUpdate();
            EvolveImageOn();

            // Writes LEGENDBLOCKHIPPO and refreshes through LM, the same as the other animals.
            if (Hippo.evolveLevel >= 3 && Hippo.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKHIPPO", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
        }
        else
        {
            if (Hippo.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveHippo()
    {
        if (Hippo.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blue blocks stored under BLUECOUNT are the hippo's material.
        int blueCount = ObscuredPrefs.GetInt("BLUECOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Hippo.evolveCoin[Hippo.evolveLevel] && blueCount >= Hippo.evolveBlock[Hippo.evolveLevel] && Hippo.level >= 9 && cristal >= Hippo.evolveCristal[Hippo.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Hippo.evolveCoin[Hippo.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            blueCount -= Hippo.evolveBlock[Hippo.evolveLevel];
            ObscuredPrefs.SetInt("BLUECOUNT", blueCount);
            scoreUI.BlueBlockPlus(blueCount);

            cristal -= Hippo.evolveCristal[Hippo.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Hippo.LevelDown();
            Hippo.EvolveLevelUp();

            // Panel, static update, grade update, blue block price and badges are refreshed after
            // the evolution.
            HippoTextUpgrade();
            CHippo.HippoUpdate();
            CHippoStateScript.HippoGradeUpdate();
            BS.BlueBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void ElephantTextUpgrade()
    {
        // Redraws the elephant panel, keyed on the stored LEGENDBLOCKELEPHANT value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKELEPHANT", 0);

        if (LegendBlockCheck == 1)
        {
            // Elephant legend: speed times 1.3, so a summed 2 reads about 2.6 m/s.
            ElephantSpeed.text = (((Elephant.realSpeed[Elephant.level] + Elephant.evolveRealSpeed[Elephant.evolveLevel])*1.3f)).ToString() + "m/s";
        }
        else
        {
            ElephantSpeed.text = ((Elephant.realSpeed[Elephant.level] + Elephant.evolveRealSpeed[Elephant.evolveLevel])).ToString() + "m/s";
        }

        ElephantLevelBar.fillAmount = (Elephant.level + 1) / 10.0f;

        ElephantLevel.text = (Elephant.level + 1).ToString();

        ElephantCoin.text = (Elephant.coin[Elephant.level] * (Elephant.evolveLevel + 1)).ToString("n0");
        ElephantEvolveCoin.text = Elephant.evolveCoin[Elephant.evolveLevel].ToString("n0");
        ElephantEvolveBlock.text = Elephant.evolveBlock[Elephant.evolveLevel].ToString();
        ElephantEvolveCristal.text = Elephant.evolveCristal[Elephant.evolveLevel].ToString();

        if (Elephant.level >= 9)
        {
            ElephantFullLevelUp.gameObject.SetActive(true);
            ElephantLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            ElephantFullLevelUp.gameObject.SetActive(false);
            ElephantLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void ElephantPopupOn()
    {
        // Clears every popup, shows the close button, then shows the elephant panel.
        AllPopupOff();
        CloseBtnCreate();

        ElephantPopup.gameObject.SetActive(true);
    }

    public void ElephantEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        ElephantEvolvePopup.gameObject.SetActive(true);
    }

    public void ElephantLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Elephant.coin[Elephant.level] * (Elephant.evolveLevel + 1)) && Elephant.level < 9)
        {
            LevelUpParticleOn(ElephantLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Elephant.coin[Elephant.level] * (Elephant.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Elephant.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // The flag is written before ElephantTextUpgrade below, so the bonus shows at once.
            if (Elephant.evolveLevel >= 3 && Elephant.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKELEPHANT" , 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
            
            ElephantTextUpgrade();
            CElephantState.ElephantUpdate();
        }
        else
        {
            if (Elephant.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveElephant()
    {
        if (Elephant.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Purple blocks stored under PURPLECOUNT are the elephant's material; their new total goes
        // to UIScore through PurplePlus.
        int purpleCount = ObscuredPrefs.GetInt("PURPLECOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Elephant.evolveCoin[Elephant.evolveLevel] && purpleCount >= Elephant.evolveBlock[Elephant.evolveLevel] && Elephant.level >= 9 && cristal >= Elephant.evolveCristal[Elephant.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Elephant.evolveCoin[Elephant.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            purpleCount -= Elephant.evolveBlock[Elephant.evolveLevel];
            ObscuredPrefs.SetInt("PURPLECOUNT", purpleCount);
            scoreUI.PurplePlus(purpleCount);

            cristal -= Elephant.evolveCristal[Elephant.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Elephant.LevelDown();
            Elephant.EvolveLevelUp();

            // Panel, static update, grade update, purple block price and badges are refreshed
            // after the evolution.
            ElephantTextUpgrade();
            CElephantState.ElephantUpdate();
            CElephantStateScript.ElephantGradeUpdate();
            BS.PurpleBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void PandaTextUpgrade()
    {
        // Redraws the panda panel, keyed on the stored LEGENDBLOCKPANDA value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKPANDA", 0);

        if (LegendBlockCheck == 1)
        {
            // Panda legend: cooltime one second shorter and one extra block. A cooltime of 10
            // minus 2 reads 8, or 7 with the flag.
            PandaCooltime.text = ((Panda.cooltime[Panda.level] - Panda.evolveCooltime[Panda.evolveLevel])-1).ToString() + "초";
            PandaBlockCount.text = (Panda.blockCount[Panda.level] + Panda.evolveBlockCount[Panda.evolveLevel]+1).ToString() + "개";
        }
        else
        {
            PandaCooltime.text = (Panda.cooltime[Panda.level] - Panda.evolveCooltime[Panda.evolveLevel]).ToString() + "초";
            PandaBlockCount.text = (Panda.blockCount[Panda.level] + Panda.evolveBlockCount[Panda.evolveLevel]).ToString() + "개";
        }

        PandaLevelBar.fillAmount = (Panda.level + 1) / 10.0f;

        PandaLevel.text = (Panda.level + 1).ToString();

        PandaCoin.text = (Panda.coin[Panda.level] * (Panda.evolveLevel + 1)).ToString("n0");
        PandaEvolveCoin.text = Panda.evolveCoin[Panda.evolveLevel].ToString("n0");
        PandaEvolveBlock.text = Panda.evolveBlock[Panda.evolveLevel].ToString();
        PandaEvolveCristal.text = Panda.evolveCristal[Panda.evolveLevel].ToString();

        if (Panda.level >= 9)
        {
            PandaFullLevelUp.gameObject.SetActive(true);
            PandaLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            PandaFullLevelUp.gameObject.SetActive(false);
            PandaLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void PandaPopupOn()
    {
        // Clears every popup, shows the close button, then shows the panda panel.
        AllPopupOff();
        CloseBtnCreate();

        PandaPopup.gameObject.SetActive(true);
    }

    public void PandaEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        PandaEvolvePopup.gameObject.SetActive(true);
    }

    public void PandaLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Panda.coin[Panda.level] * (Panda.evolveLevel + 1)) && Panda.level < 9)
        {
            LevelUpParticleOn(PandaLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Panda.coin[Panda.level] * (Panda.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Panda.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            // The flag is written before PandaTextUpgrade below, so both panda bonuses show at
            // once.
            if (Panda.evolveLevel >= 3 && Panda.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKPANDA", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }
            PandaTextUpgrade();
            CPandaState.PandaUpdate();
        }
        else
        {
            if (Panda.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolvePanda()
    {
        if (Panda.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // White blocks stored under WHITECOUNT are the panda's material; their new total goes
        // through WhitePlus.
        int whiteCount = ObscuredPrefs.GetInt("WHITECOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Panda.evolveCoin[Panda.evolveLevel] && whiteCount >= Panda.evolveBlock[Panda.evolveLevel] && Panda.level >= 9 && cristal >= Panda.evolveCristal[Panda.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Panda.evolveCoin[Panda.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            whiteCount -= Panda.evolveBlock[Panda.evolveLevel];
            ObscuredPrefs.SetInt("WHITECOUNT", whiteCount);
            scoreUI.WhitePlus(whiteCount);

            cristal -= Panda.evolveCristal[Panda.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Panda.LevelDown();
            Panda.EvolveLevelUp();

            // Panel, static update, grade update, white block price and badges are refreshed after
            // the evolution.
            PandaTextUpgrade();
            CPandaState.PandaUpdate();
            CPandaStateScript.PandaGradeUpdate();
            BS.WhiteBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void CheethaTextUpgrade()
    {
        // Redraws the cheetah panel, keyed on the stored LEGENDBLOCKCHEETHA value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKCHEETHA", 0);

        if (LegendBlockCheck == 1)
        {
            // Cheetah legend: speed times 1.5, so a summed 4 reads 6 m/s.
            CheethaSpeed.text = (((Cheetha.realSpeed[Cheetha.level] + Cheetha.evolveRealSpeed[Cheetha.evolveLevel])*1.5f)).ToString() + "m/s";
        }
        else
        {
            CheethaSpeed.text = ((Cheetha.realSpeed[Cheetha.level] + Cheetha.evolveRealSpeed[Cheetha.evolveLevel])).ToString() + "m/s";
        }
            
        CheethaLevelBar.fillAmount = (Cheetha.level + 1) / 10.0f;

        CheethaLevel.text = (Cheetha.level + 1).ToString();

        CheethaCoin.text = (Cheetha.coin[Cheetha.level] * (Cheetha.evolveLevel + 1)).ToString("n0");
        CheethaEvolveCoin.text = Cheetha.evolveCoin[Cheetha.evolveLevel].ToString("n0");
        CheethaEvolveBlock.text = Cheetha.evolveBlock[Cheetha.evolveLevel].ToString();
        CheethaEvolveCristal.text = Cheetha.evolveCristal[Cheetha.evolveLevel].ToString();

        if (Cheetha.level >= 9)
        {
            CheethaFullLevelUp.gameObject.SetActive(true);
            CheethaLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            CheethaFullLevelUp.gameObject.SetActive(false);
            CheethaLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void CheethaPopupOn()
    {
        // Clears every popup, shows the close button, then shows the cheetah panel.
        AllPopupOff();
        CloseBtnCreate();

        CheethaPopup.gameObject.SetActive(true);
    }

    public void CheethaEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        CheethaEvolvePopup.gameObject.SetActive(true);
    }

    public void CheethaLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Cheetha.coin[Cheetha.level] * (Cheetha.evolveLevel + 1)) && Cheetha.level < 9)
        {
            LevelUpParticleOn(CheethaLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Cheetha.coin[Cheetha.level] * (Cheetha.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Cheetha.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Cheetha.evolveLevel >= 3 && Cheetha.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKCHEETHA", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            // Panel text and then the static CheethaCtrl update run after the legend check, so a
            // new flag shows at once.
            CheethaTextUpgrade();
            CheethaCtrl.CheethaUpdate();
        }
        else
        {
            if (Cheetha.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveCheetha()
    {
        if (Cheetha.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under BROWNYELLOWCOUNT are the cheetah's material.
        int brownyellowCount = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Cheetha.evolveCoin[Cheetha.evolveLevel] && brownyellowCount >= Cheetha.evolveBlock[Cheetha.evolveLevel] && Cheetha.level >= 9 && cristal >= Cheetha.evolveCristal[Cheetha.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Cheetha.evolveCoin[Cheetha.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            brownyellowCount -= Cheetha.evolveBlock[Cheetha.evolveLevel];
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", brownyellowCount);
            scoreUI.BrownYellowPlus(brownyellowCount);

            cristal -= Cheetha.evolveCristal[Cheetha.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Cheetha.LevelDown();
            Cheetha.EvolveLevelUp();

            // Panel, static update, grade update, block price and badges are refreshed after the
            // evolution.
            CheethaTextUpgrade();
            CheethaCtrl.CheethaUpdate();
            CCheethaStateScript.CheethaGradeUpdate();
            BS.BrownYellowBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void OctopusTextUpgrade()
    {
        // Redraws the octopus panel, keyed on the stored LEGENDBLOCKOCTOPUS value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKOCTOPUS", 0);

        if (LegendBlockCheck == 1)
        {
            // Octopus legend: speed times 1.5, the same factor as the cheetah.
            OctopusSpeed.text = (((Octopus.realSpeed[Octopus.level] + Octopus.evolveRealSpeed[Octopus.evolveLevel])*1.5f)).ToString() + "m/s";
        }
        else
        {
            OctopusSpeed.text = ((Octopus.realSpeed[Octopus.level] + Octopus.evolveRealSpeed[Octopus.evolveLevel])).ToString() + "m/s";
        }

        OctopusLevelBar.fillAmount = (Octopus.level + 1) / 10.0f;

        OctopusLevel.text = (Octopus.level + 1).ToString();

        OctopusCoin.text = (Octopus.coin[Octopus.level] * (Octopus.evolveLevel + 1)).ToString("n0");
        OctopusEvolveCoin.text = Octopus.evolveCoin[Octopus.evolveLevel].ToString("n0");
        OctopusEvolveBlock.text = Octopus.evolveBlock[Octopus.evolveLevel].ToString();
        OctopusEvolveCristal.text = Octopus.evolveCristal[Octopus.evolveLevel].ToString();

        if (Octopus.level >= 9)
        {
            OctopusFullLevelUp.gameObject.SetActive(true);
            OctopusLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            OctopusFullLevelUp.gameObject.SetActive(false);
            OctopusLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void OctopusPopupOn()
    {
        // Clears every popup, shows the close button, then shows the octopus panel.
        AllPopupOff();
        CloseBtnCreate();

        OctopusPopup.gameObject.SetActive(true);
    }

    public void OctopusEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        OctopusEvolvePopup.gameObject.SetActive(true);
    }

    public void OctopusLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Octopus.coin[Octopus.level] * (Octopus.evolveLevel + 1)) && Octopus.level < 9)
        {
            LevelUpParticleOn(OctopusLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Octopus.coin[Octopus.level] * (Octopus.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Octopus.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Octopus.evolveLevel >= 3 && Octopus.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKOCTOPUS", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            // The refresh runs after the legend check, so a flag written just now shows at once.
            OctopusTextUpgrade();
            OctopusCtrl.OctopusUpdate();
        }
        else
        {
            if (Octopus.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveOctopus()
    {
        if (Octopus.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under REDORANGECOUNT are the octopus's material.
        int redorangeCount = ObscuredPrefs.GetInt("REDORANGECOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Octopus.evolveCoin[Octopus.evolveLevel] && redorangeCount >= Octopus.evolveBlock[Octopus.evolveLevel] && Octopus.level >= 9 && cristal >= Octopus.evolveCristal[Octopus.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Octopus.evolveCoin[Octopus.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            redorangeCount -= Octopus.evolveBlock[Octopus.evolveLevel];
            ObscuredPrefs.SetInt("REDORANGECOUNT", redorangeCount);
            scoreUI.RedOrangePlus(redorangeCount);

            cristal -= Octopus.evolveCristal[Octopus.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Octopus.LevelDown();
            Octopus.EvolveLevelUp();

            // Panel, static update, grade update, block price and badges are refreshed after the
            // evolution.
            OctopusTextUpgrade();
            OctopusCtrl.OctopusUpdate();
            COctopusStateScript.OctopusGradeUpdate();
            BS.RedOrangeBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void DuckTextUpgrade()
    {
        // Redraws the duck panel, keyed on the stored LEGENDBLOCKDUCK value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKDUCK", 0);

        if (LegendBlockCheck == 1)
        {
            // The duck's speed line ignores its tables. With the flag it formats a fixed literal
            // with N0, which rounds to a whole number; without it, it shows a fixed 7.5.
            DuckSpeed.text = (9.000000357627869).ToString("N0") + "m/s";
            // The duck count is duckCount plus evolveDuckCount and is the same in both branches.
            DuckBlockCount.text = (Duck.duckCount[Duck.level] + Duck.evolveDuckCount[Duck.evolveLevel]).ToString() + "마리";
        }
        else
        {
            DuckSpeed.text = (7.5f).ToString() + "m/s";
            DuckBlockCount.text = (Duck.duckCount[Duck.level] + Duck.evolveDuckCount[Duck.evolveLevel]).ToString() + "마리";
        }

        DuckLevelBar.fillAmount = (Duck.level + 1) / 10.0f;

        DuckLevel.text = (Duck.level + 1).ToString();

        DuckCoin.text = (Duck.coin[Duck.level] * (Duck.evolveLevel + 1)).ToString("n0");
        DuckEvolveCoin.text = Duck.evolveCoin[Duck.evolveLevel].ToString("n0");
        DuckEvolveBlock.text = Duck.evolveBlock[Duck.evolveLevel].ToString();
        DuckEvolveCristal.text = Duck.evolveCristal[Duck.evolveLevel].ToString();

        if (Duck.level >= 9)
        {
            DuckFullLevelUp.gameObject.SetActive(true);
            DuckLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            DuckFullLevelUp.gameObject.SetActive(false);
            DuckLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void DuckPopupOn()
    {
        // Clears every popup, shows the close button, then shows the duck panel.
        AllPopupOff();
        CloseBtnCreate();

        DuckPopup.gameObject.SetActive(true);
    }

    public void DuckEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        DuckEvolvePopup.gameObject.SetActive(true);
    }

    public void DuckLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Duck.coin[Duck.level] * (Duck.evolveLevel + 1)) && Duck.level < 9)
        {
            LevelUpParticleOn(DuckLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Duck.coin[Duck.level] * (Duck.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Duck.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Duck.evolveLevel >= 3 && Duck.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKDUCK", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            DuckTextUpgrade();
            // Unlike most animals, the duck's update goes through the scene instance
            // CDuckStateScript rather than a static call.
            CDuckStateScript.DuckUpdate();
        }
        else
        {
            if (Duck.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveDuck()
    {
        if (Duck.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under WHITEYELLOWCOUNT are the duck's material.
        int WhiteYellowCount = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Duck.evolveCoin[Duck.evolveLevel] && WhiteYellowCount >= Duck.evolveBlock[Duck.evolveLevel] && Duck.level >= 9 && cristal >= Duck.evolveCristal[Duck.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Duck.evolveCoin[Duck.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            WhiteYellowCount -= Duck.evolveBlock[Duck.evolveLevel];
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", WhiteYellowCount);
            scoreUI.WhiteYellowPlus(WhiteYellowCount);

            cristal -= Duck.evolveCristal[Duck.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Duck.LevelDown();
            Duck.EvolveLevelUp();

            DuckTextUpgrade();
            // Both the update and the grade update use the CDuckStateScript instance, followed by
            // the block price and the badges.
            CDuckStateScript.DuckUpdate();
            CDuckStateScript.DuckGradeUpdate();
            BS.WhiteYellowBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void MouseTextUpgrade()
    {
        // Redraws the mouse panel, keyed on the stored LEGENDBLOCKMOUSE value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKMOUSE", 0);

        if (LegendBlockCheck == 1)
        {
            // Mouse legend: speed times 1.5.
            MouseSpeed.text = (((Mouse.realSpeed[Mouse.level] + Mouse.evolveRealSpeed[Mouse.evolveLevel])*1.5f)).ToString() + "m/s";
        }
        else
        {
            MouseSpeed.text = ((Mouse.realSpeed[Mouse.level] + Mouse.evolveRealSpeed[Mouse.evolveLevel])).ToString() + "m/s";
        }        
        MouseLevelBar.fillAmount = (Mouse.level + 1) / 10.0f;

        MouseLevel.text = (Mouse.level + 1).ToString();

        MouseCoin.text = (Mouse.coin[Mouse.level] * (Mouse.evolveLevel + 1)).ToString("n0");
        MouseEvolveCoin.text = Mouse.evolveCoin[Mouse.evolveLevel].ToString("n0");
        MouseEvolveBlock.text = Mouse.evolveBlock[Mouse.evolveLevel].ToString();
        MouseEvolveCristal.text = Mouse.evolveCristal[Mouse.evolveLevel].ToString();

        if (Mouse.level >= 9)
        {
            MouseFullLevelUp.gameObject.SetActive(true);
            MouseLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            MouseFullLevelUp.gameObject.SetActive(false);
            MouseLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void MousePopupOn()
    {
        // Clears every popup, shows the close button, then shows the mouse panel.
        AllPopupOff();
        CloseBtnCreate();

        MousePopup.gameObject.SetActive(true);
    }

    public void MouseEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        MouseEvolvePopup.gameObject.SetActive(true);
    }

    public void MouseLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Mouse.coin[Mouse.level] * (Mouse.evolveLevel + 1)) && Mouse.level < 9)
        {
            LevelUpParticleOn(MouseLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Mouse.coin[Mouse.level] * (Mouse.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Mouse.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Mouse.evolveLevel >= 3 && Mouse.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKMOUSE", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            // The refresh follows the legend check, so the bonus shows at once after an unlock.
            MouseTextUpgrade();
            MouseCtrl.MouseUpdate();
        }
        else
        {
            if (Mouse.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveMouse()
    {
        if (Mouse.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under PINKGRAYCOUNT are the mouse's material.
        int PinkGrayCount = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Mouse.evolveCoin[Mouse.evolveLevel] && PinkGrayCount >= Mouse.evolveBlock[Mouse.evolveLevel] && Mouse.level >= 9 && cristal >= Mouse.evolveCristal[Mouse.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Mouse.evolveCoin[Mouse.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            PinkGrayCount -= Mouse.evolveBlock[Mouse.evolveLevel];
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", PinkGrayCount);
            scoreUI.PinkGrayPlus(PinkGrayCount);

            cristal -= Mouse.evolveCristal[Mouse.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Mouse.LevelDown();
            Mouse.EvolveLevelUp();

            // Panel, static MouseCtrl update, grade update, block price and badges are refreshed
            // after the evolution.
            MouseTextUpgrade();
            MouseCtrl.MouseUpdate();
            CMouseStateScript.MouseGradeUpdate();
            BS.PinkGrayBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }


    public void FireflyTextUpgrade()
    {
        // Redraws the firefly panel, keyed on the stored LEGENDBLOCKFIREFLY value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKFIREFLY", 0);

        if (LegendBlockCheck == 1)
        {
            // Firefly legend: speed times 1.5.
            FireflySpeed.text = (((Firefly.realSpeed[Firefly.level] + Firefly.evolveRealSpeed[Firefly.evolveLevel])*1.5f)).ToString() + "m/s";
        }
        else
        {
            FireflySpeed.text = ((Firefly.realSpeed[Firefly.level] + Firefly.evolveRealSpeed[Firefly.evolveLevel])).ToString() + "m/s";
        }            
        FireflyLevelBar.fillAmount = (Firefly.level + 1) / 10.0f;

        FireflyLevel.text = (Firefly.level + 1).ToString();

        FireflyCoin.text = (Firefly.coin[Firefly.level] * (Firefly.evolveLevel + 1)).ToString("n0");
        FireflyEvolveCoin.text = Firefly.evolveCoin[Firefly.evolveLevel].ToString("n0");
        FireflyEvolveBlock.text = Firefly.evolveBlock[Firefly.evolveLevel].ToString();
        FireflyEvolveCristal.text = Firefly.evolveCristal[Firefly.evolveLevel].ToString();

        if (Firefly.level >= 9)
        {
            FireflyFullLevelUp.gameObject.SetActive(true);
            FireflyLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            FireflyFullLevelUp.gameObject.SetActive(false);
            FireflyLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void FireflyPopupOn()
    {
        // Clears every popup, shows the close button, then shows the firefly panel.
        AllPopupOff();
        CloseBtnCreate();

        FireflyPopup.gameObject.SetActive(true);
    }

    public void FireflyEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        FireflyEvolvePopup.gameObject.SetActive(true);
    }

    public void FireflyLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");

        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Firefly.coin[Firefly.level] * (Firefly.evolveLevel + 1)) && Firefly.level < 9)
        {
            LevelUpParticleOn(FireflyLevelBar, 0.4f);
            LevelUpPopup();

            score -= (Firefly.coin[Firefly.level] * (Firefly.evolveLevel + 1));
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Firefly.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Firefly.evolveLevel >= 3 && Firefly.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKFIREFLY", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            // The refresh follows the legend check, so a new flag shows on this refresh.
            FireflyTextUpgrade();
            FireflyCtrl.FireflyUpdate();
        }
        else
        {
            if (Firefly.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveFirefly()
    {
        if (Firefly.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under GREENREDCOUNT are the firefly's material.
        int GreenRedCount = ObscuredPrefs.GetInt("GREENREDCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Firefly.evolveCoin[Firefly.evolveLevel] && GreenRedCount >= Firefly.evolveBlock[Firefly.evolveLevel] && Firefly.level >= 9 && cristal >= Firefly.evolveCristal[Firefly.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Firefly.evolveCoin[Firefly.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            GreenRedCount -= Firefly.evolveBlock[Firefly.evolveLevel];
            ObscuredPrefs.SetInt("GREENREDCOUNT", GreenRedCount);
            scoreUI.GreenRedPlus(GreenRedCount);

            cristal -= Firefly.evolveCristal[Firefly.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Firefly.LevelDown();
            Firefly.EvolveLevelUp();

            // Panel, static FireflyCtrl update, grade update, block price and badges are refreshed
            // after the evolution.
            FireflyTextUpgrade();
            FireflyCtrl.FireflyUpdate();
            CFireflyStateScript.FireflyGradeUpdate();
            BS.GreenRedBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }

    public void CowTextUpgrade()
    {
        // Redraws the cow panel, keyed on the stored LEGENDBLOCKCOW value.
        int LegendBlockCheck = ObscuredPrefs.GetInt("LEGENDBLOCKCOW", 0);

        if (LegendBlockCheck == 1)
        {
            // Cow legend matches the pig's: speed times 1.1 and persent plus 10.
            CowSpeed.text = (((Cow.realSpeed[Cow.level] + Cow.evolveRealSpeed[Cow.evolveLevel])*1.1f)).ToString() + "m/s";
            CowPersent.text = ((Cow.persent[Cow.level] + Cow.evolvePersent[Cow.evolveLevel]) +10).ToString() + "%";
        }
        else
        {
            CowSpeed.text = ((Cow.realSpeed[Cow.level] + Cow.evolveRealSpeed[Cow.evolveLevel])).ToString() + "m/s";
            CowPersent.text = (Cow.persent[Cow.level] + Cow.evolvePersent[Cow.evolveLevel]).ToString() + "%";
        }


        CowLevelBar.fillAmount = (Cow.level + 1) / 10.0f;

        CowLevel.text = (Cow.level + 1).ToString();

        CowCoin.text = (Cow.coin[Cow.level] * (Cow.evolveLevel + 1)).ToString("n0");
        CowEvolveCoin.text = Cow.evolveCoin[Cow.evolveLevel].ToString("n0");
        CowEvolveBlock.text = Cow.evolveBlock[Cow.evolveLevel].ToString();
        CowEvolveCristal.text = Cow.evolveCristal[Cow.evolveLevel].ToString();

        if (Cow.level >= 9)
        {
            CowFullLevelUp.gameObject.SetActive(true);
            CowLevelUpBtn.gameObject.SetActive(false);
        }
        else
        {
            CowFullLevelUp.gameObject.SetActive(false);
            CowLevelUpBtn.gameObject.SetActive(true);
        }
    }

    public void CowPopupOn()
    {
        // Clears every popup, shows the close button, then shows the cow panel.
        AllPopupOff();
        CloseBtnCreate();

        CowPopup.gameObject.SetActive(true);
    }

    public void CowEvolvePopupOn()
    {
        AllPopupOff();
        CloseBtnCreate();

        CowEvolvePopup.gameObject.SetActive(true);
    }

    public void CowLevelUp()
    {
        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Same price rule: coin[level] times (evolveLevel + 1), below level 9 only.
        if (score >= (Cow.coin[Cow.level] * (Cow.evolveLevel + 1)) && Cow.level < 9)
        {
            LevelUpParticleOn(CowLevelBar, 0.4f);
            LevelUpPopup();

            // The cost is computed from the level before Cow.LevelUp runs, as in PigLevelUp.
            long cost = (Cow.coin[Cow.level] * (Cow.evolveLevel + 1));
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            Cow.LevelUp();
            scoreUI.CoinPlus(score);
            EvolveImageOn();

            if (Cow.evolveLevel >= 3 && Cow.level >= 9)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKCOW", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();
                LegendBlockPopupOn();
            }

            // The static cow update runs before the panel text, the same order PigLevelUp uses.
            CowCtrl.CowUpdate();
            CowTextUpgrade();
        }
        else
        {
            if (Cow.level >= 9)
                return;

            CoinShortagePopup();
        }
    }

    public void EvolveCow()
    {
        if (Cow.evolveLevel > 2)
        {
            return;
        }

        long score = ObscuredPrefs.GetLong("COINCOUNT");
        // Blocks stored under GRAYBROWNCOUNT are the cow's material.
        int GrayBrownCount = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");

        if (score >= Cow.evolveCoin[Cow.evolveLevel] && GrayBrownCount >= Cow.evolveBlock[Cow.evolveLevel] && Cow.level >= 9 && cristal >= Cow.evolveCristal[Cow.evolveLevel])
        {
            EvolveParticleOn();

            int cost = Cow.evolveCoin[Cow.evolveLevel];
            score -= cost;
            ObscuredPrefs.SetLong("COINCOUNT", score);
            scoreUI.CoinPlus(score);

            GrayBrownCount -= Cow.evolveBlock[Cow.evolveLevel];
            ObscuredPrefs.SetInt("GRAYBROWNCOUNT", GrayBrownCount);
            scoreUI.GrayBrownPlus(GrayBrownCount);

            cristal -= Cow.evolveCristal[Cow.evolveLevel];
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
            scoreUI.CristalPlus(cristal);

            Cow.LevelDown();
            Cow.EvolveLevelUp();

            // Panel, static CowCtrl update, grade update, block price and badges are refreshed
            // after the evolution.
            CowTextUpgrade();
            CowCtrl.CowUpdate();
            CCowStateScript.CowGradeUpdate();
            BS.GrayBrownBlockPriceUpgrade();
            EvolveImageOn();
        }
        else
        {
            MaterialShortagePopup();
        }
    }
}
