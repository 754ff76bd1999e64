/*
 * Runs an animal shop where each animal is bought with two colours of block or, for the first ten
 * animals, with crystals, and ObscuredPrefs keeps what was bought. Start calls AnimalUpdate, which
 * reads one flag per animal and shows that animal, its unlocked panel and the next animal's
 * cleared rock cover. A successful purchase first writes the reduced balances and the animal's
 * flag and saves them. It then passes the new balances to UIScore, calls AnimalUpdate again and
 * plays a particle through ParticleCreate. Every buy button after the pig checks that the previous
 * animal in the chain is owned, so animals unlock strictly in order; shortfalls and locked animals
 * are reported through UIButton popups or AnimalLockPopup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The On* fields below only cache the flags read in AnimalUpdate; the saved keys in ObscuredPrefs
/// stay the source of truth for every purchase check.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Used only in ParticleCreate, for LevelUpSound, so it must be assigned before any purchase
    /// succeeds.
    /// </summary>
    public SoundManager SM;
    /// <summary>
    /// Block prices run Pig 1, Rabbit 5 and Penguin 10, then double at each step from Bird 20 up to
    /// Cow 81920. Each price is charged in full to both colours an animal needs, not split between
    /// them. Being public, these can be set in the Inspector, where a serialized value replaces the
    /// initializer.
    /// </summary>
    public ObscuredInt PigBuyBlock = 1;
    /// <summary>
    /// Taken from the same GameObject in Awake; shows the shortage popup and the ReviewPopupOn
    /// prompt.
    /// </summary>
    private UIButton UIButtonScripts;
    /// <summary>
    /// Crystal prices are private, so only this code sets them: 10, then 20 more per animal up to
    /// Elephant 170, then Panda 200.
    /// </summary>
    private ObscuredInt PigBuyCristal = 10;
    public ObscuredInt RabbitBuyBlock = 5;
    private ObscuredInt RabbitBuyCristal = 30;
    public ObscuredInt PenguinBuyBlock = 10;
    private ObscuredInt PenguinBuyCristal = 50;
    public ObscuredInt BirdBuyBlock = 20;
    private ObscuredInt BirdBuyCristal = 70;
    public ObscuredInt MonkeyBuyBlock = 40;
    private ObscuredInt MonkeyBuyCristal = 90;
    public ObscuredInt SnakeBuyBlock = 80;
    private ObscuredInt SnakeBuyCristal = 110;
    public ObscuredInt GiraffeBuyBlock = 160;
    private ObscuredInt GiraffeBuyCristal = 130;
    public ObscuredInt HippoBuyBlock = 320;
    private ObscuredInt HippoBuyCristal = 150;
    public ObscuredInt ElephantBuyBlock = 640;
    private ObscuredInt ElephantBuyCristal = 170;
    public ObscuredInt PandaBuyBlock = 1280;
    private ObscuredInt PandaBuyCristal = 200;
    /// <summary>
    /// From Cheetha onward there is no crystal price, and the matching buttons below take blocks
    /// only.
    /// </summary>
    public ObscuredInt CheethaBuyBlock = 2560;
    public ObscuredInt OctopusBuyBlock = 5120;
    public ObscuredInt DuckBuyBlock = 10240;
    public ObscuredInt MouseBuyBlock = 20480;
    public ObscuredInt FireflyBuyBlock = 40960;
    public ObscuredInt CowBuyBlock = 81920;
    /// <summary>
    /// Taken from the same GameObject in Awake; each purchase hands it the remaining balance of
    /// every currency it spent.
    /// </summary>
    private UIScore UIScoreScripts;
    /// <summary>
    /// Shown by any buy button whose prerequisite animal is not owned yet.
    /// </summary>
    public Image AnimalLockPopup;

    // 돼지 관련
    private int OnPig = 0;
    /// <summary>
    /// Each animal group has the same parts. The GameObject and the UnLockDownPanel are switched on
    /// once the animal is owned, and LockDownPanel[0] is switched off. The Particle prefab plays on
    /// purchase. Only index 0 of the lock-panel array is ever touched here.
    /// </summary>
    public GameObject Pig;
    public Image PigUnLockDownPanel;
    public Image[] PigLockDownPanel;
    public GameObject PigParticle;

    // 토끼 관련
    private int OnRabbit = 0;
    public GameObject Rabbit;
    public Image RabbitUnLockDownPanel;
    public Image[] RabbitLockDownPanel;
    public GameObject RabbitParticle;
    /// <summary>
    /// RabbitRock[0] is hidden when the pig is owned, not when the rabbit is. Every Rock array is
    /// cleared by the animal before it in the chain.
    /// </summary>
    public Image[] RabbitRock;

    // 펭귄 관련
    private int OnPenguin = 0;
    public GameObject Penguin;
    public Image PenguinUnLockDownPanel;
    public Image[] PenguinLockDownPanel;
    public GameObject PenguinParticle;
    public Image[] PenguinRock;

    // 새 관련
    private int OnBird = 0;
    public GameObject Bird;
    public Image BirdUnLockDownPanel;
    public Image[] BirdLockDownPanel;
    public GameObject BirdParticle;
    public Image[] BirdRock;

    // 원숭이 관련
    private int OnMonkey = 0;
    public GameObject Monkey;
    public Image MonkeyUnLockDownPanel;
    public Image[] MonkeyLockDownPanel;
    public GameObject MonkeyParticle;
    public Image[] MonkeyRock;

    // 뱀 관련
    private int OnSnake = 0;
    public GameObject Snake;
    public Image SnakeUnLockDownPanel;
    public Image[] SnakeLockDownPanel;
    public GameObject SnakeParticle;
    public Image[] SnakeRock;

    // 기린 관련
    private int OnGiraffe = 0;
    public GameObject Giraffe;
    public Image GiraffeUnLockDownPanel;
    public Image[] GiraffeLockDownPanel;
    public GameObject GiraffeParticle;
    public Image[] GiraffeRock;

    // 하마 관련
    private int OnHippo = 0;
    public GameObject Hippo;
    public Image HippoUnLockDownPanel;
    public Image[] HippoLockDownPanel;
    public GameObject HippoParticle;
    public Image[] HippoRock;

    // 코끼리 관련
    private int OnElephant = 0;
    public GameObject Elephant;
    public Image ElephantUnLockDownPanel;
    public Image[] ElephantLockDownPanel;
    public GameObject ElephantParticle;
    public Image[] ElephantRock;

    // 판다 관련
    private int OnPanda = 0;
    public GameObject Panda;
    public Image PandaUnLockDownPanel;
    public Image[] PandaLockDownPanel;
    public GameObject PandaParticle;
    public Image[] PandaRock;

    // 치타 관련
    private int OnCheetha = 0;
    public GameObject Cheetha;
    public Image CheethaUnLockDownPanel;
    public Image[] CheethaLockDownPanel;
    public GameObject CheethaParticle;
    public Image[] CheethaRock;

    // 문어 관련
    private int OnOctopus = 0;
    public GameObject Octopus;
    public Image OctopusUnLockDownPanel;
    public Image[] OctopusLockDownPanel;
    public GameObject OctopusParticle;
    public Image[] OctopusRock;

    // 오리 관련
    private int OnDuck = 0;
    public GameObject Duck;
    public Image DuckUnLockDownPanel;
    public Image[] DuckLockDownPanel;
    public GameObject DuckParticle;
    public Image[] DuckRock;

    // 마우스 관련
    private int OnMouse = 0;
    /// <summary>
    /// Unlike the other animals, this is an array, and AnimalUpdate switches on elements 0 and 1,
    /// so it needs at least two entries.
    /// </summary>
    public GameObject[] Mouse;
    public Image MouseUnLockDownPanel;
    public Image[] MouseLockDownPanel;
    public GameObject MouseParticle;
    public Image[] MouseRock;

    // 반딧불이 관련
    private int OnFirefly = 0;
    public GameObject Firefly;
    public Image FireflyUnLockDownPanel;
    public Image[] FireflyLockDownPanel;
    public GameObject FireflyParticle;
    public Image[] FireflyRock;

    // 소 관련
    private int OnCow = 0;
    public GameObject Cow;
    public Image CowUnLockDownPanel;
    public Image[] CowLockDownPanel;
    public GameObject CowParticle;
    /// <summary>
    /// Cleared when the firefly is owned. The cow has no successor, so nothing hides a rock after
    /// it.
    /// </summary>
    public Image[] CowyRock;

    void Awake()
    {
        // Both lookups need UIButton and UIScore on this same GameObject. Awake runs before Start,
        // so the references exist before the buttons or AnimalUpdate can use them.
        UIButtonScripts = GetComponent<UIButton>();
        UIScoreScripts = GetComponent<UIScore>();
    }

    void Start()
    {
        // Restores on screen what earlier sessions bought, because a fresh scene shows nothing as
        // owned until the saved flags are read.
        AnimalUpdate();
    }

    // 저장된 해금 상태를 읽어 동물과 패널을 활성화
    void AnimalUpdate()
    {
        // 돼지 관련
        OnPig = ObscuredPrefs.GetInt("PIG", 0);
        // AnimalUpdate only switches things on. A flag that is 0 or missing leaves the objects as
        // the scene set them, so the locked look depends on the scene's starting state. Only the
        // exact value 1 counts as owned. Calling it again after a purchase is harmless, because
        // activating an already active object changes nothing.
        if (OnPig == 1)
        {
            Pig.gameObject.SetActive(true);
            PigUnLockDownPanel.gameObject.SetActive(true);
            PigLockDownPanel[0].gameObject.SetActive(false);
            // Owning the pig uncovers the rabbit's rock. The same pattern runs down the chain, so
            // the next animal looks available as soon as its prerequisite is bought.
            RabbitRock[0].gameObject.SetActive(false);
        }

        // 토끼 관련
        OnRabbit = ObscuredPrefs.GetInt("RABBIT", 0);
        if (OnRabbit == 1)
        {
            Rabbit.gameObject.SetActive(true);
            RabbitUnLockDownPanel.gameObject.SetActive(true);
            RabbitLockDownPanel[0].gameObject.SetActive(false);
            PenguinRock[0].gameObject.SetActive(false);
        }

        // 펭귄 관련
        OnPenguin = ObscuredPrefs.GetInt("PENGUIN", 0);
        if (OnPenguin == 1)
        {
            Penguin.gameObject.SetActive(true);
            PenguinUnLockDownPanel.gameObject.SetActive(true);
            PenguinLockDownPanel[0].gameObject.SetActive(false);
            BirdRock[0].gameObject.SetActive(false);
        }

        // 새 관련
        OnBird = ObscuredPrefs.GetInt("BIRD", 0);
        if (OnBird == 1)
        {
            Bird.gameObject.SetActive(true);
            BirdUnLockDownPanel.gameObject.SetActive(true);
            BirdLockDownPanel[0].gameObject.SetActive(false);
            MonkeyRock[0].gameObject.SetActive(false);
        }

        // 원숭이 관련
        OnMonkey = ObscuredPrefs.GetInt("MONKEY", 0);
        if (OnMonkey == 1)
        {
            Monkey.gameObject.SetActive(true);
            MonkeyUnLockDownPanel.gameObject.SetActive(true);
            MonkeyLockDownPanel[0].gameObject.SetActive(false);
            SnakeRock[0].gameObject.SetActive(false);
        }

        // 뱀 관련
        OnSnake = ObscuredPrefs.GetInt("SNAKE", 0);
        if (OnSnake == 1)
        {
            Snake.gameObject.SetActive(true);
            SnakeUnLockDownPanel.gameObject.SetActive(true);
            SnakeLockDownPanel[0].gameObject.SetActive(false);
            GiraffeRock[0].gameObject.SetActive(false);
        }

        // 기린 관련
        OnGiraffe = ObscuredPrefs.GetInt("GIRAFFE", 0);
        if (OnGiraffe == 1)
        {
            Giraffe.gameObject.SetActive(true);
            GiraffeUnLockDownPanel.gameObject.SetActive(true);
            GiraffeLockDownPanel[0].gameObject.SetActive(false);
            HippoRock[0].gameObject.SetActive(false);
        }

        // 하마 관련
        OnHippo = ObscuredPrefs.GetInt("HIPPO", 0);
        if (OnHippo == 1)
        {
            Hippo.gameObject.SetActive(true);
            HippoUnLockDownPanel.gameObject.SetActive(true);
            HippoLockDownPanel[0].gameObject.SetActive(false);
            ElephantRock[0].gameObject.SetActive(false);
        }

        // 코끼리 관련
        OnElephant = ObscuredPrefs.GetInt("ELEPHANT", 0);
        if (OnElephant == 1)
        {
            Elephant.gameObject.SetActive(true);
            ElephantUnLockDownPanel.gameObject.SetActive(true);
            ElephantLockDownPanel[0].gameObject.SetActive(false);
            PandaRock[0].gameObject.SetActive(false);
        }

        // 판다 관련
        OnPanda = ObscuredPrefs.GetInt("PANDA", 0);
        if (OnPanda == 1)
        {
            Panda.gameObject.SetActive(true);
            PandaUnLockDownPanel.gameObject.SetActive(true);
            PandaLockDownPanel[0].gameObject.SetActive(false);
            CheethaRock[0].gameObject.SetActive(false);
        }

        // 치타 관련
        OnCheetha = ObscuredPrefs.GetInt("CHEETHA", 0);
        if (OnCheetha == 1)
        {
            Cheetha.gameObject.SetActive(true);
            CheethaUnLockDownPanel.gameObject.SetActive(true);
            CheethaLockDownPanel[0].gameObject.SetActive(false);
            OctopusRock[0].gameObject.SetActive(false);
        }

        // 문어 관련
        OnOctopus = ObscuredPrefs.GetInt("OCTOPUS", 0);
        if (OnOctopus == 1)
        {
            Octopus.gameObject.SetActive(true);
            OctopusUnLockDownPanel.gameObject.SetActive(true);
            OctopusLockDownPanel[0].gameObject.SetActive(false);
            DuckRock[0].gameObject.SetActive(false);
        }

        // 오리 관련
        OnDuck = ObscuredPrefs.GetInt("DUCK", 0);
        if (OnDuck == 1)
        {
            Duck.gameObject.SetActive(true);
            DuckUnLockDownPanel.gameObject.SetActive(true);
            DuckLockDownPanel[0].gameObject.SetActive(false);
            MouseRock[0].gameObject.SetActive(false);
        }

        // 마우스 관련
        OnMouse = ObscuredPrefs.GetInt("MOUSE", 0);
        if (OnMouse == 1)
        {
            // The mouse is the one animal with two scene objects, and both are shown together.
            Mouse[0].gameObject.SetActive(true);
            Mouse[1].gameObject.SetActive(true);
            MouseUnLockDownPanel.gameObject.SetActive(true);
            MouseLockDownPanel[0].gameObject.SetActive(false);
            FireflyRock[0].gameObject.SetActive(false);
        }

        // 반딧불이 관련
        OnFirefly = ObscuredPrefs.GetInt("FIREFLY", 0);
        if (OnFirefly == 1)
        {
            Firefly.gameObject.SetActive(true);
            FireflyUnLockDownPanel.gameObject.SetActive(true);
            FireflyLockDownPanel[0].gameObject.SetActive(false);
            // The firefly clears the cow's rock, the last link in the chain.
            CowyRock[0].gameObject.SetActive(false);
        }

        // 소 관련
        OnCow = ObscuredPrefs.GetInt("COW", 0);
        if (OnCow == 1)
        {
            Cow.gameObject.SetActive(true);
            CowUnLockDownPanel.gameObject.SetActive(true);
            // The cow is the final animal, so unlike every other block here it hides no following
            // rock.
            CowLockDownPanel[0].gameObject.SetActive(false);
        }
    }

    // 파티클 생성
    public void ParticleCreate(GameObject par)
    {
        // Plays the sound first, then spawns the effect, so every successful purchase gives the
        // same feedback.
        SM.LevelUpSound();

        // The effect always appears at world position (0, 2.5) with no rotation, wherever the
        // bought animal is.
        GameObject particle = Instantiate(par, new Vector2(0, 2.5f), Quaternion.identity);
        // Destroying the copy is handed to a coroutine, so the caller returns at once while the
        // effect plays.
        StartCoroutine(ParticleDelete(particle));
    }

    // 파티클 지우기
    IEnumerator ParticleDelete(GameObject par)
    {
        // WaitForSeconds uses scaled time. With Time.timeScale at 0 the copy stays until time runs
        // again.
        yield return new WaitForSeconds(3);
        Destroy(par);
    }

    // [돼지]사기버튼
    public void PigBuyBlockBtn()
    {
        // Pig block purchase costs PigBuyBlock pink blocks and has no prerequisite. For example, 3
        // pink with a price of 1 passes the check and leaves 2.
        ObscuredInt plusBlock = ObscuredPrefs.GetInt("PINKCOUNT");
        if (plusBlock >= PigBuyBlock)
        {
            // Balance and ownership are written and saved before anything visual happens, so the
            // purchase persists even if a later UI call fails.
            plusBlock = plusBlock - PigBuyBlock;
            ObscuredPrefs.SetInt("PINKCOUNT", plusBlock);
            ObscuredPrefs.SetInt("PIG", 1);
            ObscuredPrefs.Save();
            // Receives the new total, not the amount spent: with 3 pink and a price of 1 it gets
            // 2.
            UIScoreScripts.PinkBlockPlus(plusBlock);
            // Must follow SetInt("PIG", 1), because AnimalUpdate reads the flag back from
            // ObscuredPrefs rather than from a field.
            AnimalUpdate();
            ParticleCreate(PigParticle);
        }
        else
        {
            // Nothing is written when the balance is short, so a failed tap changes no saved
            // state.
            UIButtonScripts.MaterialShortagePopup();
        }
    }

    // [돼지]사기버튼
    public void PigBuyCristalBtn()
    {
        // Pig crystal purchase: with the default price of 10, a balance of 25 crystals becomes 15.
        // It sets the same PIG flag as the block button, so either way of paying unlocks the same
        // animal.
        ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
        if (plusBlock >= PigBuyCristal)
        {
            plusBlock = plusBlock - PigBuyCristal;
            ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
            ObscuredPrefs.SetInt("PIG", 1);
            ObscuredPrefs.Save();
            UIScoreScripts.CristalPlus(plusBlock);
            AnimalUpdate();
            ParticleCreate(PigParticle);
        }
        else
        {
            UIButtonScripts.MaterialShortagePopup();
        }
    }

    // [토끼]사기버튼
    public void RabbitBuyBlockBtn()
    {
        // Owning the pig is required. Without it the button only shows AnimalLockPopup and touches
        // no balance.
        ObscuredInt pig = ObscuredPrefs.GetInt("PIG");
        if (pig == 1)
        {
            // The rabbit takes RabbitBuyBlock of pink and the same number of gray. For example, 7
            // pink and 5 gray against a price of 5 leave 2 pink and 0 gray.
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("PINKCOUNT"); // pink
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("GRAYCOUNT"); // Grey
            // Both colours must cover the full price, or nothing is spent. With 7 pink but 4 gray,
            // the shortage popup appears and neither count changes.
            if (plusCheckBlock >= RabbitBuyBlock && plusBlock >= RabbitBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - RabbitBuyBlock;
                plusBlock = plusBlock - RabbitBuyBlock;
                // Both balances are stored before the single Save call, so the two deductions are
                // saved together with the RABBIT flag.
                ObscuredPrefs.SetInt("PINKCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("GRAYCOUNT", plusBlock);
                ObscuredPrefs.SetInt("RABBIT", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.PinkBlockPlus(plusCheckBlock);
                UIScoreScripts.GrayBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(RabbitParticle);
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            // Turning the popup off and then on again restarts its activation even when it is
            // already showing, so repeated taps run whatever it does on enable each time.
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [토끼]사기버튼
    public void RabbitBuyCristalBtn()
    {
        ObscuredInt pig = ObscuredPrefs.GetInt("PIG");
        if (pig == 1)
        {
            // Rabbit crystal purchase, gated on the pig like the block button: with the price of
            // 30, 40 crystals leave 10.
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= RabbitBuyCristal)
            {
                plusBlock = plusBlock - RabbitBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("RABBIT", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(RabbitParticle);
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [펭귄]사기버튼
    public void PenguinBuyBlockBtn()
    {
        // Owning the rabbit is required. The penguin takes PenguinBuyBlock gray and navy; with a
        // price of 10, 12 gray and 10 navy leave 2 and 0.
        ObscuredInt rabbit = ObscuredPrefs.GetInt("RABBIT");
        if (rabbit == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("GRAYCOUNT"); // grey
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("NAVYCOUNT"); // navy
            if (plusCheckBlock >= PenguinBuyBlock && plusBlock >= PenguinBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - PenguinBuyBlock;
                plusBlock = plusBlock - PenguinBuyBlock;
                ObscuredPrefs.SetInt("GRAYCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("NAVYCOUNT", plusBlock);
                ObscuredPrefs.SetInt("PENGUIN", 1);
                ObscuredPrefs.Save();
                // Gray goes to UIScore first and navy second, matching the order in which the two
                // counts were stored.
                UIScoreScripts.GrayBlockPlus(plusCheckBlock);
                UIScoreScripts.NavyBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(PenguinParticle);
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [펭귄]사기버튼
    public void PenguinBuyCristalBtn()
    {
        // Penguin crystal purchase, gated on the rabbit: 50 crystals at the price of 50 pass,
        // because the check is >=, and leave 0.
        ObscuredInt rabbit = ObscuredPrefs.GetInt("RABBIT");
        if (rabbit == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= PenguinBuyCristal)
            {
                plusBlock = plusBlock - PenguinBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("PENGUIN", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(PenguinParticle);
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [새]사기버튼
    public void BirdBuyBlockBtn()
    {
        // Owning the penguin is required. The bird takes BirdBuyBlock navy and red, 20 each by
        // default. From the bird onward, a purchase may also show a follow-up prompt.
        ObscuredInt penguin = ObscuredPrefs.GetInt("PENGUIN");
        if (penguin == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("NAVYCOUNT"); // navy
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("REDCOUNT"); // red
            if (plusCheckBlock >= BirdBuyBlock && plusBlock >= BirdBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - BirdBuyBlock;
                plusBlock = plusBlock - BirdBuyBlock;
                ObscuredPrefs.SetInt("NAVYCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("REDCOUNT", plusBlock);
                ObscuredPrefs.SetInt("BIRD", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.NavyBlockPlus(plusCheckBlock);
                UIScoreScripts.RedBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(BirdParticle);
                // Read with a default of 0, so a player with no saved REVIEW value gets the prompt
                // after each of these purchases. Nothing in this class ever writes the key.
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    // Called after the particle has started, so the prompt appears over the unlock
                    // effect rather than in its place.
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [새]사기버튼
    public void BirdBuyCristalBtn()
    {
        // Bird crystal purchase, gated on the penguin: with the price of 70, 100 crystals leave
        // 30. It then follows the same prompt check as the block button.
        ObscuredInt penguin = ObscuredPrefs.GetInt("PENGUIN");
        if (penguin == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= BirdBuyCristal)
            {
                plusBlock = plusBlock - BirdBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("BIRD", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(BirdParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [원숭이]사기버튼
    public void MonkeyBuyBlockBtn()
    {
        // Owning the bird is required. The monkey takes MonkeyBuyBlock red and brown, 40 each; 50
        // red and 45 brown leave 10 and 5.
        ObscuredInt bird = ObscuredPrefs.GetInt("BIRD");
        if (bird == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("REDCOUNT"); // red
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("BROWNCOUNT"); // brown
            if (plusCheckBlock >= MonkeyBuyBlock && plusBlock >= MonkeyBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - MonkeyBuyBlock;
                plusBlock = plusBlock - MonkeyBuyBlock;
                ObscuredPrefs.SetInt("REDCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("BROWNCOUNT", plusBlock);
                ObscuredPrefs.SetInt("MONKEY", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.RedBlockPlus(plusCheckBlock);
                UIScoreScripts.BrownBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(MonkeyParticle);
                // Same prompt check as the bird purchase. It runs only after a successful buy,
                // never on a shortage or a lock.
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [원숭이]사기버튼
    public void MonkeyBuyCristalBtn()
    {
        // Monkey crystal purchase, gated on the bird: with the price of 90, 89 crystals fail and
        // nothing is written.
        ObscuredInt bird = ObscuredPrefs.GetInt("BIRD");
        if (bird == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= MonkeyBuyCristal)
            {
                plusBlock = plusBlock - MonkeyBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("MONKEY", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(MonkeyParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [뱀]사기버튼
    public void SnakeBuyBlockBtn()
    {
        // Owning the monkey is required. The snake takes SnakeBuyBlock brown and green, 80 each,
        // so the brown left over from the monkey is spent again here.
        ObscuredInt monkey = ObscuredPrefs.GetInt("MONKEY");
        if (monkey == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("BROWNCOUNT"); // brown
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("GREENCOUNT"); // green
            if (plusCheckBlock >= SnakeBuyBlock && plusBlock >= SnakeBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - SnakeBuyBlock;
                plusBlock = plusBlock - SnakeBuyBlock;
                ObscuredPrefs.SetInt("BROWNCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("GREENCOUNT", plusBlock);
                ObscuredPrefs.SetInt("SNAKE", 1);
                ObscuredPrefs.Save();
                // UIScore receives brown and green in the order they were stored, each as its new
                // remaining total.
                UIScoreScripts.BrownBlockPlus(plusCheckBlock);
                UIScoreScripts.GreenBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(SnakeParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [뱀]사기버튼
    public void SnakeBuyCristalBtn()
    {
        // Snake crystal purchase, gated on the monkey: with the price of 110, 110 crystals pass
        // and leave 0.
        ObscuredInt monkey = ObscuredPrefs.GetInt("MONKEY");
        if (monkey == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= SnakeBuyCristal)
            {
                plusBlock = plusBlock - SnakeBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("SNAKE", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(SnakeParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [기린]사기버튼
    public void GiraffeBuyBlockBtn()
    {
        // Owning the snake is required. The giraffe takes GiraffeBuyBlock green and yellow, 160
        // each; 200 green and 160 yellow leave 40 and 0.
        ObscuredInt snake = ObscuredPrefs.GetInt("SNAKE");
        if (snake == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("GREENCOUNT"); // green
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("YELLOWCOUNT"); // yellow
            if (plusCheckBlock >= GiraffeBuyBlock && plusBlock >= GiraffeBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - GiraffeBuyBlock;
                plusBlock = plusBlock - GiraffeBuyBlock;
                ObscuredPrefs.SetInt("GREENCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("YELLOWCOUNT", plusBlock);
                ObscuredPrefs.SetInt("GIRAFFE", 1);
                ObscuredPrefs.Save();
                // Green and yellow are sent to UIScore as their new totals, and AnimalUpdate
                // follows so the hippo's rock clears on the same tap.
                UIScoreScripts.GreenBlockPlus(plusCheckBlock);
                UIScoreScripts.YellowBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(GiraffeParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [기린]사기버튼
    public void GiraffeBuyCristalBtn()
    {
        // Giraffe crystal purchase, gated on the snake: with the price of 130, 150 crystals leave
        // 20.
        ObscuredInt snake = ObscuredPrefs.GetInt("SNAKE");
        if (snake == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= GiraffeBuyCristal)
            {
                plusBlock = plusBlock - GiraffeBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("GIRAFFE", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(GiraffeParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [하마]사기버튼
    public void HippoBuyBlockBtn()
    {
        // Owning the giraffe is required. The hippo takes HippoBuyBlock yellow and blue, 320 each.
        ObscuredInt giraffe = ObscuredPrefs.GetInt("GIRAFFE");
        if (giraffe == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("YELLOWCOUNT"); // yellow
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("BLUECOUNT"); // blue
            if (plusCheckBlock >= HippoBuyBlock && plusBlock >= HippoBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - HippoBuyBlock;
                plusBlock = plusBlock - HippoBuyBlock;
                ObscuredPrefs.SetInt("YELLOWCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("BLUECOUNT", plusBlock);
                ObscuredPrefs.SetInt("HIPPO", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.YellowBlockPlus(plusCheckBlock);
                UIScoreScripts.BlueBlockPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(HippoParticle);
                // Same prompt check as the earlier purchases, read fresh from ObscuredPrefs after
                // the save.
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [하마]사기버튼
    public void HippoBuyCristalBtn()
    {
        // Hippo crystal purchase, gated on the giraffe: with the price of 150, 300 crystals leave
        // 150.
        ObscuredInt giraffe = ObscuredPrefs.GetInt("GIRAFFE");
        if (giraffe == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= HippoBuyCristal)
            {
                plusBlock = plusBlock - HippoBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("HIPPO", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(HippoParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [코끼리]사기버튼
    public void ElephantBuyBlockBtn()
    {
        // Owning the hippo is required. The elephant takes ElephantBuyBlock blue and purple, 640
        // each; 700 blue and 640 purple leave 60 and 0.
        ObscuredInt hippo = ObscuredPrefs.GetInt("HIPPO");
        if (hippo == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("BLUECOUNT"); // blue
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("PURPLECOUNT"); // purple
            if (plusCheckBlock >= ElephantBuyBlock && plusBlock >= ElephantBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - ElephantBuyBlock;
                plusBlock = plusBlock - ElephantBuyBlock;
                ObscuredPrefs.SetInt("BLUECOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("PURPLECOUNT", plusBlock);
                ObscuredPrefs.SetInt("ELEPHANT", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.BlueBlockPlus(plusCheckBlock);
                // Purple is reported through PurplePlus, not a ...BlockPlus method; from here on
                // the UIScore method names drop the Block part.
                UIScoreScripts.PurplePlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(ElephantParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [코끼리]사기버튼
    public void ElephantBuyCristalBtn()
    {
        // Elephant crystal purchase, gated on the hippo: with the price of 170, 169 crystals show
        // the shortage popup and change nothing.
        ObscuredInt hippo = ObscuredPrefs.GetInt("HIPPO");
        if (hippo == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= ElephantBuyCristal)
            {
                plusBlock = plusBlock - ElephantBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("ELEPHANT", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(ElephantParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [판다]사기버튼
    public void PandaBuyBlockBtn()
    {
        // Owning the elephant is required. The panda takes PandaBuyBlock purple and white, 1280
        // each.
        ObscuredInt elephant = ObscuredPrefs.GetInt("ELEPHANT");
        if (elephant == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("PURPLECOUNT"); // purple
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("WHITECOUNT"); // white
            if (plusCheckBlock >= PandaBuyBlock && plusBlock >= PandaBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - PandaBuyBlock;
                plusBlock = plusBlock - PandaBuyBlock;
                ObscuredPrefs.SetInt("PURPLECOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("WHITECOUNT", plusBlock);
                ObscuredPrefs.SetInt("PANDA", 1);
                ObscuredPrefs.Save();
                // Purple and white are reported as their remaining totals, after both have been
                // saved with the PANDA flag.
                UIScoreScripts.PurplePlus(plusCheckBlock);
                UIScoreScripts.WhitePlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(PandaParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [판다]사기버튼
    public void PandaBuyCristalBtn()
    {
        // Panda crystal purchase, gated on the elephant and priced at 200, is the last crystal
        // option. Animals after the panda can only be bought with blocks.
        ObscuredInt elephant = ObscuredPrefs.GetInt("ELEPHANT");
        if (elephant == 1)
        {
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
            if (plusBlock >= PandaBuyCristal)
            {
                plusBlock = plusBlock - PandaBuyCristal;
                ObscuredPrefs.SetInt("CRISTALCOUNT", plusBlock);
                ObscuredPrefs.SetInt("PANDA", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.CristalPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(PandaParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [치타]사기버튼
    public void CheethaBuyBlockBtn()
    {
        // Owning the panda is required. The cheetah takes CheethaBuyBlock white and brown-yellow,
        // 2560 each; 3000 white and 2560 brown-yellow leave 440 and 0.
        ObscuredInt panda = ObscuredPrefs.GetInt("PANDA");
        if (panda == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("WHITECOUNT"); // white
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT"); // brown-yellow
            if (plusCheckBlock >= CheethaBuyBlock && plusBlock >= CheethaBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - CheethaBuyBlock;
                plusBlock = plusBlock - CheethaBuyBlock;
                ObscuredPrefs.SetInt("WHITECOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", plusBlock);
                ObscuredPrefs.SetInt("CHEETHA", 1);
                ObscuredPrefs.Save();
                // The saved flag key is CHEETHA, and AnimalUpdate reads that same key, so the two
                // spellings must stay the same for the unlock to show.
                UIScoreScripts.WhitePlus(plusCheckBlock);
                UIScoreScripts.BrownYellowPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(CheethaParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [문어]사기버튼
    public void OctoputBuyBlockBtn()
    {
        // Owning the cheetah is required. The octopus takes OctopusBuyBlock red-orange and
        // brown-yellow, 5120 each. Here the newly needed colour, red-orange, is read first, and
        // the colour shared with the cheetah is read second.
        ObscuredInt cheetha = ObscuredPrefs.GetInt("CHEETHA");
        if (cheetha == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("REDORANGECOUNT"); // redorange
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT"); // brown-yellow
            if (plusCheckBlock >= OctopusBuyBlock && plusBlock >= OctopusBuyBlock)
            {
                // Both counts drop by the same amount: 6000 red-orange and 5200 brown-yellow leave
                // 880 and 80.
                plusCheckBlock = plusCheckBlock - OctopusBuyBlock;
                plusBlock = plusBlock - OctopusBuyBlock;
                ObscuredPrefs.SetInt("REDORANGECOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", plusBlock);
                ObscuredPrefs.SetInt("OCTOPUS", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.RedOrangePlus(plusCheckBlock);
                UIScoreScripts.BrownYellowPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(OctopusParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [오리]사기버튼
    public void DuckBuyBlockBtn()
    {
        // Owning the octopus is required. The duck takes DuckBuyBlock red-orange and white-yellow,
        // 10240 each, so red-orange is spent on two purchases in a row.
        ObscuredInt octopus = ObscuredPrefs.GetInt("OCTOPUS");
        if (octopus == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("REDORANGECOUNT"); // redorange
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT"); // white-yellow
            if (plusCheckBlock >= DuckBuyBlock && plusBlock >= DuckBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - DuckBuyBlock;
                plusBlock = plusBlock - DuckBuyBlock;
                ObscuredPrefs.SetInt("REDORANGECOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", plusBlock);
                ObscuredPrefs.SetInt("DUCK", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.RedOrangePlus(plusCheckBlock);
                UIScoreScripts.WhiteYellowPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(DuckParticle);
                // Same prompt check, after the duck's particle has been created.
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [마우스]사기버튼
    public void MouseBuyBlockBtn()
    {
        // Owning the duck is required. The mouse takes MouseBuyBlock white-yellow and pink-gray,
        // 20480 each; success makes AnimalUpdate show both mouse objects.
        ObscuredInt duck = ObscuredPrefs.GetInt("DUCK");
        if (duck == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT"); // white-yellow
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("PINKGRAYCOUNT"); // pink-gray
            if (plusCheckBlock >= MouseBuyBlock && plusBlock >= MouseBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - MouseBuyBlock;
                plusBlock = plusBlock - MouseBuyBlock;
                ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("PINKGRAYCOUNT", plusBlock);
                ObscuredPrefs.SetInt("MOUSE", 1);
                ObscuredPrefs.Save();
                // The remaining white-yellow and pink-gray totals go to UIScore in the order they
                // were stored.
                UIScoreScripts.WhiteYellowPlus(plusCheckBlock);
                UIScoreScripts.PinkGrayPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(MouseParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [반딧불]사기버튼
    public void FireflyBuyBlockBtn()
    {
        // Owning the mouse is required. The firefly takes FireflyBuyBlock green-red and pink-gray,
        // 40960 each, with the new colour checked first.
        ObscuredInt mouse = ObscuredPrefs.GetInt("MOUSE");
        if (mouse == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("GREENREDCOUNT"); // green-red
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("PINKGRAYCOUNT"); // pink-gray
            if (plusCheckBlock >= FireflyBuyBlock && plusBlock >= FireflyBuyBlock)
            {
                // Example: 41000 green-red and 50000 pink-gray against 40960 leave 40 and 9040.
                plusCheckBlock = plusCheckBlock - FireflyBuyBlock;
                plusBlock = plusBlock - FireflyBuyBlock;
                ObscuredPrefs.SetInt("GREENREDCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("PINKGRAYCOUNT", plusBlock);
                ObscuredPrefs.SetInt("FIREFLY", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.GreenRedPlus(plusCheckBlock);
                UIScoreScripts.PinkGrayPlus(plusBlock);
                AnimalUpdate();
                ParticleCreate(FireflyParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }

    // [소]사기버튼
    public void CowBuyBlockBtn()
    {
        // Owning the firefly is required. The cow, the last animal, takes CowBuyBlock green-red
        // and gray-brown, 81920 each; 81920 of both leave 0 and 0.
        ObscuredInt firefly = ObscuredPrefs.GetInt("FIREFLY");
        if (firefly == 1)
        {
            ObscuredInt plusCheckBlock = ObscuredPrefs.GetInt("GREENREDCOUNT"); // green-red
            ObscuredInt plusBlock = ObscuredPrefs.GetInt("GRAYBROWNCOUNT"); // gray-brown
            if (plusCheckBlock >= CowBuyBlock && plusBlock >= CowBuyBlock)
            {
                plusCheckBlock = plusCheckBlock - CowBuyBlock;
                plusBlock = plusBlock - CowBuyBlock;
                ObscuredPrefs.SetInt("GREENREDCOUNT", plusCheckBlock);
                ObscuredPrefs.SetInt("GRAYBROWNCOUNT", plusBlock);
                ObscuredPrefs.SetInt("COW", 1);
                ObscuredPrefs.Save();
                UIScoreScripts.GreenRedPlus(plusCheckBlock);
                UIScoreScripts.GrayBrownPlus(plusBlock);
                // AnimalUpdate shows the cow and its panel, but as the final animal it clears no
                // further rock.
                AnimalUpdate();
                ParticleCreate(CowParticle);
                ObscuredInt review = ObscuredPrefs.GetInt("REVIEW", 0);
                if (review == 0)
                {
                    UIButtonScripts.ReviewPopupOn();
                }
            }
            else
            {
                UIButtonScripts.MaterialShortagePopup();
            }
        }
        else
        {
            // Same restart of the lock popup as the other buttons, shown whenever FIREFLY is not
            // exactly 1.
            AnimalLockPopup.gameObject.SetActive(false);
            AnimalLockPopup.gameObject.SetActive(true);
        }
    }
}
