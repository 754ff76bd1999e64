/*
 * Moves the player sprite back and forth between two trigger zones, fills the current cart's
 * blocks at one of them, and sells carts 2 to 12, which must be bought one after another from a
 * free first cart. Saved state lives in ObscuredPrefs under keys such as CART, COINCOUNT,
 * SPEEDPLUS, GREENSPEEDPRICE and LEGENDBLOCKCRISTAL, and most methods read these keys fresh rather
 * than relying on fields. Start restores the saved cart through the matching CartNPlay method,
 * which sets the base speed and the shop buttons, then loads the green speed bonus and recomputes
 * the speed multiplier. Each frame Update moves the sprite while input is held, or at a slower
 * automatic rate when the yellow flag is 1. The public CartN methods check order and coins, run
 * the cart setup, deduct the price and save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerCtrl : MonoBehaviour
{
    /// <summary>
    /// Supplies tutorial_speed and rainbow_speed to the speed multiplier, and receives
    /// LegendBlockUpdate after cart 10 is bought.
    /// </summary>
    public LegendBlockManager LM;
    public GameObject ES;
    Touch touch;
    /// <summary>
    /// Plays the upgrade particle for GreenUpgrade and opens the popup shown after cart 10 is
    /// bought.
    /// </summary>
    public UIButton UB;
    public SoundManager SM;
    public GameManager GM;
    /// <summary>
    /// Its buster_speed is one of the four terms summed in SpeedUpdate.
    /// </summary>
    public UnityAdsHelper UAH;
    /// <summary>
    /// Looked up in Awake on the scene object named GameManager; every coin change passes the new
    /// balance to its CoinPlus.
    /// </summary>
    UIScore scoreUI;
    Transform _transform;
    /// <summary>
    /// Its player_speed is a term of the multiplier, and its static isTouch also starts manual
    /// movement in Update.
    /// </summary>
    public CloudScript CS;

    Animator anim;
    /// <summary>
    /// False moves the sprite right and true moves it left; the two trigger tags set it and set the
    /// transform's x scale to match.
    /// </summary>
    bool _isDir;

    /// <summary>
    /// One array per cart; BlockCreate activates every element of the array matching the saved cart
    /// when the sprite reaches the BLOCKFACTORY trigger.
    /// </summary>
    public GameObject[] cart1Blocks;
    public GameObject[] cart2Blocks;
    public GameObject[] cart3Blocks;
    public GameObject[] cart4Blocks;
    public GameObject[] cart5Blocks;
    public GameObject[] cart6Blocks;
    public GameObject[] cart7Blocks;
    public GameObject[] cart8Blocks;
    public GameObject[] cart9Blocks;
    public GameObject[] cart10Blocks;
    public GameObject[] cart11Blocks;
    public GameObject[] cart12Blocks;

    public Image CoinPopup;

    /// <summary>
    /// Shown by CartNPlay for every cart up to the owned one, so owning cart 5 shows the buttons of
    /// carts 1 to 5.
    /// </summary>
    public Image cart1BuyBtn;
    public Image cart2BuyBtn;
    public Image cart3BuyBtn;
    public Image cart4BuyBtn;
    public Image cart5BuyBtn;
    public Image cart6BuyBtn;
    public Image cart7BuyBtn;
    public Image cart8BuyBtn;
    public Image cart9BuyBtn;
    /// <summary>
    /// Listed here but named with a 2; the CartNPlay methods go by name, hiding cart10BuyBtn2 along
    /// with the other second buttons and showing cart10BuyBtn, declared below, once cart 10 is
    /// owned.
    /// </summary>
    public Image cart10BuyBtn2;
    public Image cart11BuyBtn;
    public Image cart12BuyBtn;

    /// <summary>
    /// Hidden by CartNPlay for carts 2 up to the owned one; nothing in this class shows them again.
    /// </summary>
    public Image cart2BuyBtn2;
    public Image cart3BuyBtn2;
    public Image cart4BuyBtn2;
    public Image cart5BuyBtn2;
    public Image cart6BuyBtn2;
    public Image cart7BuyBtn2;
    public Image cart8BuyBtn2;
    public Image cart9BuyBtn2;
    public Image cart10BuyBtn;
    public Image cart11BuyBtn2;
    public Image cart12BuyBtn2;

    /// <summary>
    /// Hidden by CartNPlay for carts 2 up to one past the owned cart, so the next cart to buy loses
    /// its lock while later carts keep theirs.
    /// </summary>
    public Image cart2Lock;
    public Image cart3Lock;
    public Image cart4Lock;
    public Image cart5Lock;
    public Image cart6Lock;
    public Image cart7Lock;
    public Image cart8Lock;
    public Image cart9Lock;
    public Image cart10Lock;
    public Image cart11Lock;
    public Image cart12Lock;
    /// <summary>
    /// Shown when a CartN purchase is tried out of order; like CoinPopup it is turned off and then
    /// on, so Unity re-runs its enable logic even if it was already visible.
    /// </summary>
    public Image cartLockPopup;

    /// <summary>
    /// Cart number last read from prefs, set in Start and on each BLOCKFACTORY hit; BlockCreate
    /// reads it, while the CartN purchase methods use their own local copy.
    /// </summary>
    int cart;

    /// <summary>
    /// Prefabs spawned by ParticleCreate right after the matching cart is bought.
    /// </summary>
    public GameObject Car2Particle;
    public GameObject Car3Particle;
    public GameObject Car4Particle;
    public GameObject Car5Particle;
    public GameObject Car6Particle;
    public GameObject Car7Particle;
    public GameObject Car8Particle;
    public GameObject Car9Particle;
    public GameObject Car10Particle;
    public GameObject Car11Particle;
    public GameObject Car12Particle;

    /// <summary>
    /// Filled once in Awake from the price fields below.
    /// </summary>
    public Text car2_price_text;
    public Text car3_price_text;
    public Text car4_price_text;
    public Text car5_price_text;
    public Text car6_price_text;
    public Text car7_price_text;
    public Text car8_price_text;
    public Text car9_price_text;
    public Text car10_price_text;
    public Text car11_price_text;
    public Text car12_price_text;

    /// <summary>
    /// Base speed, overwritten by each CartNPlay from 1.66 for cart 1 up to 1.77 for cart 12 in
    /// steps of 0.01; the initializer 1 stays in effect only when Start's chain matches no cart.
    /// </summary>
    public ObscuredFloat speed = 1;
    /// <summary>
    /// Bonus from GreenUpgrade, 0.01 per purchase, persisted as SPEEDPLUS and added to speed in
    /// every movement and display formula.
    /// </summary>
    public ObscuredFloat speedPlus = 0;
    /// <summary>
    /// Multiplier computed by SpeedUpdate; only manual movement and the final speed label use it.
    /// </summary>
    public ObscuredFloat speedPersent = 0;

    /// <summary>
    /// From car2 to car3 the price rises ninefold, then threefold per cart up to car9 at 2,624,400;
    /// car10 starts again at 8,000,000 and triples twice more to 72,000,000.
    /// </summary>
    ObscuredLong car2_price = 400;
    ObscuredLong car3_price = 3600;
    ObscuredLong car4_price = 10800;
    ObscuredLong car5_price = 32400;
    ObscuredLong car6_price = 97200;
    ObscuredLong car7_price = 291600;
    ObscuredLong car8_price = 874800;
    ObscuredLong car9_price = 2624400;
    ObscuredLong car10_price = 8000000;
    ObscuredLong car11_price = 24000000;
    ObscuredLong car12_price = 72000000;

    /// <summary>
    /// Scales automatic movement in Move2; reloaded from AUTOSPEED by AutoSpeedUpgrade, with 0.25
    /// as the fallback.
    /// </summary>
    public ObscuredFloat autoSpeed = 0.25f;
    /// <summary>
    /// When 1, Update moves the sprite without input; read from YELLOWPLAYER by AutoSpeedUpgrade,
    /// which nothing in this class calls.
    /// </summary>
    public ObscuredInt yellow = 0;

    /// <summary>
    /// Elements 0, 1 and 2 belong to carts 10, 11 and 12; BlockCreate may activate one of them.
    /// </summary>
    public GameObject[] legend_cristal;

    public Text greenOriginalSpeed;
    public Text greenPersentSpeed;
    public Text greenFinalSpeed;
    public Text greenSpeedUptxt;

    public Image particleObject;

    public static ObscuredFloat time = 0;

    private void Awake()
    {
        _transform = GetComponent<Transform>();
        anim = GetComponentInChildren<Animator>();

        // Awake runs before Start, so the score UI and price labels are ready before Start or any
        // purchase uses them.
        scoreUI = GameObject.Find("GameManager").GetComponent<UIScore>();
        // The "n0" format prints whole numbers with the current culture's group separators, so
        // 2624400 shows as 2,624,400 under English settings.
        car2_price_text.text = car2_price.ToString("n0");
        car3_price_text.text = car3_price.ToString("n0");
        car4_price_text.text = car4_price.ToString("n0");
        car5_price_text.text = car5_price.ToString("n0");
        car6_price_text.text = car6_price.ToString("n0");
        car7_price_text.text = car7_price.ToString("n0");
        car8_price_text.text = car8_price.ToString("n0");
        car9_price_text.text = car9_price.ToString("n0");
        car10_price_text.text = car10_price.ToString("n0");
        car11_price_text.text = car11_price.ToString("n0");
        car12_price_text.text = car12_price.ToString("n0");
    }

    private void Start()
    {
        // A missing key gives 1, so a fresh install starts on the first cart.
        cart = ObscuredPrefs.GetInt("CART", 1);

        ObscuredPrefs.Save();
        anim.SetBool("isIdle", true);

        // Each branch catches one cart number: a saved 7 fails the first six tests and runs
        // Cart7Play, setting speed 1.72 and showing buttons 1 to 7. Zero or negative values land
        // on the first branch, and values above 12 match none, leaving speed at 1.
        if (cart <= 1)
        {
            // Unlike the other branches this calls the public Cart1, which also refreshes the coin
            // display and saves CART as 1, not only the setup.
            Cart1();
        }
        else if (cart <= 2)
        {
            Cart2Play();
        }
        else if (cart <= 3)
        {
            Cart3Play();
        }
        else if (cart <= 4)
        {
            Cart4Play();
        }
        else if (cart <= 5)
        {
            Cart5Play();
        }
        else if (cart <= 6)
        {
            Cart6Play();
        }
        else if (cart <= 7)
        {
            Cart7Play();
        }
        else if (cart <= 8)
        {
            Cart8Play();
        }
        else if (cart <= 9)
        {
            Cart9Play();
        }
        else if (cart <= 10)
        {
            Cart10Play();
        }
        else if (cart <= 11)
        {
            Cart11Play();
        }
        else if (cart <= 12)
        {
            Cart12Play();
        }

        // Price of the next green upgrade, defaulting to 5 before any purchase.
        long price = ObscuredPrefs.GetLong("GREENSPEEDPRICE", 5);
        greenSpeedUptxt.text = price.ToString("N0");

        // Loaded after the cart setup has already run SpeedUpdate, so the call below recomputes
        // the labels with the saved bonus included.
        speedPlus = ObscuredPrefs.GetFloat("SPEEDPLUS", 0);

        SpeedUpdate();
    }

    /// <summary>
    /// Plays the level-up sound and spawns the given prefab at world point (0, 2.5), removing the
    /// copy three seconds later through the coroutine below.
    /// </summary>
    public void ParticleCreate(GameObject par)
    {
        SM.LevelUpSound();
        var clone = Instantiate(par, new Vector2(0f, 2.5f), Quaternion.identity);
        StartCoroutine(ParticleDelete(clone));
    }

    /// <summary>
    /// Waits three seconds of scaled game time before destroying the clone.
    /// </summary>
    IEnumerator ParticleDelete(GameObject par)
    {
        yield return new WaitForSeconds(3f);
        Destroy(par);
    }

    /// <summary>
    /// Reads coins, price and bonus fresh from prefs on each call; on success it spends the price,
    /// adds 0.01 to the bonus and raises the next price, otherwise it flashes CoinPopup.
    /// </summary>
    public void GreenUpgrade()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        long price = ObscuredPrefs.GetLong("GREENSPEEDPRICE", 5);
        speedPlus = ObscuredPrefs.GetFloat("SPEEDPLUS", 0f);

        if (coin >= price)
        {
            UB.LevelUpParticleOn(particleObject, 0.95f);
            coin -= price;
            ObscuredPrefs.SetLong("COINCOUNT", coin);
            scoreUI.CoinPlus(coin);

            // Example: a bonus of 0.03 becomes 0.04, which adds 0.1 m/s to the displayed speed
            // because SpeedUpdate multiplies by 10.
            speedPlus += 0.01f;
            ObscuredPrefs.SetFloat("SPEEDPLUS", speedPlus);

            // SpeedUpdate itself saves prefs, so coins and SPEEDPLUS are stored before the new
            // price is computed; the Save below then commits the price.
            SpeedUpdate();

            // Integer division makes each step add price/2 minus price/3, roughly a sixth: 5
            // becomes 6 (2 minus 1 added), 12 becomes 14 (6 minus 4), and 60 becomes 70 (30 minus
            // 20).
            price = price + ((price / 2) - (price / 3));
            ObscuredPrefs.SetLong("GREENSPEEDPRICE", price);

            ObscuredPrefs.Save();

            greenSpeedUptxt.text = price.ToString("N0");
        }
        else
        {
            // Turning it off first makes Unity re-run its enable logic, so the popup replays even
            // when it is already open.
            CoinPopup.gameObject.SetActive(false);
            CoinPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Recomputes the multiplier from four outside components, refreshes the three green speed
    /// labels and saves GREENSPEED; called from Start, each CartNPlay and GreenUpgrade.
    /// </summary>
    public void SpeedUpdate()
    {
        // With 3 subtracted from the four terms, a value of 1 in each gives a multiplier of 1,
        // shown as 100%; raising one term to 2 gives 2, shown as 200%.
        speedPersent = CS.player_speed + UAH.buster_speed + LM.tutorial_speed + LM.rainbow_speed - 3;
        // The shown speed is ten times speed plus bonus: cart 1 at 1.66 with a bonus of 0.05
        // prints 17.1m/s with one decimal.
        greenOriginalSpeed.text=(speed*10 + speedPlus *10).ToString("N1") + "m/s";
        ObscuredPrefs.SetFloat("GREENSPEED", speed*10 + speedPlus*10);
        ObscuredPrefs.Save();

        // Uses default float formatting, so the percentage has no fixed number of decimals.
        greenPersentSpeed.text = (speedPersent *100) + "%";

        // With the example above and a multiplier of 1.5 this prints 25.65m/s.
        greenFinalSpeed.text =((speed*10 + speedPlus*10)*speedPersent).ToString("N2") +  "m/s";
    }

    /// <summary>
    /// Manual movement for one frame, called from Update while input is held.
    /// </summary>
    void Move()
    {
        // Checking first avoids writing the animator parameter on every frame.
        if (anim.GetBool("isIdle"))
            anim.SetBool("isIdle", false);

        // Distance per second is speed plus bonus, times 0.5, times the multiplier: 1.66 with no
        // bonus and a multiplier of 1 gives 0.83 units per second.
        if (!_isDir)
            _transform.Translate(Vector2.right*(speed+ speedPlus) * 0.5f * Time.deltaTime*speedPersent);
        else
            _transform.Translate(Vector2.left * (speed + speedPlus) * 0.5f * Time.deltaTime * speedPersent);
    }

    /// <summary>
    /// Loads the automatic-movement values; until some other component calls it, autoSpeed and
    /// yellow keep their field defaults.
    /// </summary>
    public void AutoSpeedUpgrade()
    {
        autoSpeed = ObscuredPrefs.GetFloat("AUTOSPEED", 0.25f);
        yellow = ObscuredPrefs.GetInt("YELLOWPLAYER", 0);
    }

    /// <summary>
    /// Automatic movement for one frame; unlike Move it ignores the multiplier and scales by
    /// autoSpeed and 0.52 instead.
    /// </summary>
    void Move2()
    {
        if (anim.GetBool("isIdle"))
            anim.SetBool("isIdle", false);

        // Example: speed 1.66, no bonus and autoSpeed 0.25 give 1.66 × 0.25 × 0.52 ≈ 0.216 units
        // per second, about a quarter of the manual rate above.
        if (!_isDir)
            _transform.Translate(Vector2.right * (((speed + speedPlus) * autoSpeed) * 0.52f) * Time.deltaTime);
        else
            _transform.Translate(Vector2.left * (((speed + speedPlus) * autoSpeed) * 0.52f) * Time.deltaTime);
    }

    /// <summary>
    /// Input wins over automatic movement: while the button is held or CloudScript.isTouch is set,
    /// Move runs; on the release frame the animator goes idle and the sprite stays still; only on
    /// other frames does yellow equal to 1 start Move2. With yellow 0 and no input nothing runs, so
    /// the idle flag keeps its last value.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButton(0) || CloudScript.isTouch)
            Move();
        else if (Input.GetMouseButtonUp(0))
            anim.SetBool("isIdle", true);
        else if (yellow == 1)
            Move2();
    }

    /// <summary>
    /// The two tags mark the ends of the route: TOYFACTORY turns the sprite to move right, and
    /// BLOCKFACTORY turns it left and fills the current cart's blocks; any other tag is ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.tag)
        {
            case "TOYFACTORY":
                _isDir = false;
                // An x scale of 1 shows the sprite the default way round; the -1 below mirrors it.
                _transform.localScale = new Vector2(1f, 1);
                break;

            case "BLOCKFACTORY":
                _isDir = true;
                _transform.localScale = new Vector2(-1f, 1);

                // The field is read again from the saved cart, so BlockCreate below sees a cart
                // bought since Start.
                cart = ObscuredPrefs.GetInt("CART");
                // Cart numbers outside 1 to 12 match no branch, so no blocks appear.
                if (cart == 1)
                    BlockCreate(cart1Blocks);
                else if (cart == 2)
                    BlockCreate(cart2Blocks);
                else if (cart == 3)
                    BlockCreate(cart3Blocks);
                else if (cart == 4)
                    BlockCreate(cart4Blocks);
                else if (cart == 5)
                    BlockCreate(cart5Blocks);
                else if (cart == 6)
                    BlockCreate(cart6Blocks);
                else if (cart == 7)
                    BlockCreate(cart7Blocks);
                else if (cart == 8)
                    BlockCreate(cart8Blocks);
                else if (cart == 9)
                    BlockCreate(cart9Blocks);
                else if (cart == 10)
                    BlockCreate(cart10Blocks);
                else if (cart == 11)
                    BlockCreate(cart11Blocks);
                else if (cart == 12)
                    BlockCreate(cart12Blocks);

                break;

        }
    }

    /// <summary>
    /// Activates every object in the given array, then, if the legendary crystal flag is saved as
    /// 1, rolls for a crystal.
    /// </summary>
    void BlockCreate(GameObject[] cartBlock)
    {

        // Objects already active stay active; an empty array activates nothing and goes straight
        // to the crystal check.
        for (int i = 0; i < cartBlock.Length; i++)
        {
            cartBlock[i].gameObject.SetActive(true);
        }

        // Set to 1 by Cart10Play, Cart11Play and Cart12Play, so the roll only happens once one of
        // those carts has been set up.
        int cristal = ObscuredPrefs.GetInt("LEGENDBLOCKCRISTAL", 0);
        if (cristal == 1)
        {
            // The integer overload excludes the upper bound, giving 0 to 10, so the test below
            // passes on average once in 11 arrivals.
            int legendCristal = Random.Range(0, 11);
            if (legendCristal == 1)
            {
                // Uses the field cart, which the trigger above sets from prefs, to pick crystal 0, 1
                // or 2 for carts 10, 11 or 12.
                if (cart == 10)
                {
                    legend_cristal[0].gameObject.SetActive(true);
                }
                if (cart == 11)
                {
                    legend_cristal[1].gameObject.SetActive(true);
                }
                if (cart == 12)
                {
                    legend_cristal[2].gameObject.SetActive(true);
                }
            }
 
        }
    }

    /// <summary>
    /// Each CartNPlay method sets the animator trigger and base speed for cart N, recomputes speed,
    /// then shows the buy buttons of carts 1 to N, hides the locks of carts 2 to N+1 and hides the
    /// second buttons of carts 2 to N. Apart from what SpeedUpdate saves, only carts 10 to 12 write
    /// prefs.
    /// </summary>
    void Cart1Play()
    {
        anim.SetTrigger("Car1");
        speed = 1.66f;
        // SpeedUpdate runs right after speed is set, so the labels show the new base speed.
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same pattern with speed 1.67, adding the cart 2 button and clearing the cart 3 lock.
    /// </summary>
    void Cart2Play()
    {
        anim.SetTrigger("Car2");
        speed = 1.67f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same pattern with speed 1.68, reaching the cart 3 button and the cart 4 lock.
    /// </summary>
    void Cart3Play()
    {
        anim.SetTrigger("Car3");
        speed = 1.68f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
    }

    void Cart4Play()
    {
        anim.SetTrigger("Car4");
        speed = 1.69f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
    }

    void Cart5Play()
    {
        anim.SetTrigger("Car5");
        speed = 1.7f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
    }

    void Cart6Play()
    {
        anim.SetTrigger("Car6");
        speed = 1.71f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
    }

    void Cart7Play()
    {
        anim.SetTrigger("Car7");
        speed = 1.72f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
    }

    void Cart8Play()
    {
        anim.SetTrigger("Car8");
        speed = 1.73f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart8BuyBtn.gameObject.SetActive(true);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart9Lock.gameObject.SetActive(false);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
        cart8BuyBtn2.gameObject.SetActive(false);
    }

    void Cart9Play()
    {
        anim.SetTrigger("Car9");
        // Same pattern with speed 1.74; the buttons are listed before the locks here, and since
        // each call only toggles one object the order has no effect.
        speed = 1.74f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart8BuyBtn.gameObject.SetActive(true);
        cart9BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
        cart8BuyBtn2.gameObject.SetActive(false);
        cart9BuyBtn2.gameObject.SetActive(false);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart9Lock.gameObject.SetActive(false);
        cart10Lock.gameObject.SetActive(false);
    }

    /// <summary>
    /// Cart 10 is the first setup to write the crystal flag that BlockCreate checks.
    /// </summary>
    void Cart10Play()
    {
        anim.SetTrigger("Car10");
        speed = 1.75f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart8BuyBtn.gameObject.SetActive(true);
        cart9BuyBtn.gameObject.SetActive(true);
        cart10BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
        cart8BuyBtn2.gameObject.SetActive(false);
        cart9BuyBtn2.gameObject.SetActive(false);
        cart10BuyBtn2.gameObject.SetActive(false);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart9Lock.gameObject.SetActive(false);
        cart10Lock.gameObject.SetActive(false);
        cart11Lock.gameObject.SetActive(false);

        // Saved on every call, including from Start, so loading a save at cart 10 or above sets
        // the flag again.
        ObscuredPrefs.SetInt("LEGENDBLOCKCRISTAL", 1);
        ObscuredPrefs.Save();
    }

    void Cart11Play()
    {
        anim.SetTrigger("Car11");
        speed = 1.76f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart8BuyBtn.gameObject.SetActive(true);
        cart9BuyBtn.gameObject.SetActive(true);
        cart10BuyBtn.gameObject.SetActive(true);
        cart11BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
        cart8BuyBtn2.gameObject.SetActive(false);
        cart9BuyBtn2.gameObject.SetActive(false);
        cart10BuyBtn2.gameObject.SetActive(false);
        cart11BuyBtn2.gameObject.SetActive(false);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart9Lock.gameObject.SetActive(false);
        cart10Lock.gameObject.SetActive(false);
        cart11Lock.gameObject.SetActive(false);
        cart12Lock.gameObject.SetActive(false);

        ObscuredPrefs.SetInt("LEGENDBLOCKCRISTAL", 1);
        ObscuredPrefs.Save();
    }

    void Cart12Play()
    {
        anim.SetTrigger("Car12");
        // There is no cart 13, so the lock list stops at cart 12.
        speed = 1.77f;
        SpeedUpdate();
        cart1BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn.gameObject.SetActive(true);
        cart3BuyBtn.gameObject.SetActive(true);
        cart4BuyBtn.gameObject.SetActive(true);
        cart5BuyBtn.gameObject.SetActive(true);
        cart6BuyBtn.gameObject.SetActive(true);
        cart7BuyBtn.gameObject.SetActive(true);
        cart8BuyBtn.gameObject.SetActive(true);
        cart9BuyBtn.gameObject.SetActive(true);
        cart10BuyBtn.gameObject.SetActive(true);
        cart11BuyBtn.gameObject.SetActive(true);
        cart12BuyBtn.gameObject.SetActive(true);
        cart2BuyBtn2.gameObject.SetActive(false);
        cart3BuyBtn2.gameObject.SetActive(false);
        cart4BuyBtn2.gameObject.SetActive(false);
        cart5BuyBtn2.gameObject.SetActive(false);
        cart6BuyBtn2.gameObject.SetActive(false);
        cart7BuyBtn2.gameObject.SetActive(false);
        cart8BuyBtn2.gameObject.SetActive(false);
        cart9BuyBtn2.gameObject.SetActive(false);
        cart10BuyBtn2.gameObject.SetActive(false);
        cart11BuyBtn2.gameObject.SetActive(false);
        cart12BuyBtn2.gameObject.SetActive(false);
        cart2Lock.gameObject.SetActive(false);
        cart3Lock.gameObject.SetActive(false);
        cart4Lock.gameObject.SetActive(false);
        cart5Lock.gameObject.SetActive(false);
        cart6Lock.gameObject.SetActive(false);
        cart7Lock.gameObject.SetActive(false);
        cart8Lock.gameObject.SetActive(false);
        cart9Lock.gameObject.SetActive(false);
        cart10Lock.gameObject.SetActive(false);
        cart11Lock.gameObject.SetActive(false);
        cart12Lock.gameObject.SetActive(false);

        ObscuredPrefs.SetInt("LEGENDBLOCKCRISTAL", 1);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Switches to the first cart with no price check: coins are read and written back unchanged
    /// only so the score UI shows the saved balance, then the cart 1 setup runs and CART is saved
    /// as 1.
    /// </summary>
    public void Cart1()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        ObscuredPrefs.SetLong("COINCOUNT", coin);
        scoreUI.CoinPlus(coin);
        Cart1Play();
        ObscuredPrefs.SetInt("CART", 1);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Every CartN purchase follows this flow: the saved CART must equal N minus 1 exactly,
    /// otherwise cartLockPopup flashes; then coins must cover the price, otherwise CoinPopup
    /// flashes; on success the setup runs, CART and the reduced balance are saved together, and the
    /// particle plays.
    /// </summary>
    public void Cart2()
    {
        // A local variable shadowing the field; the field keeps its old value until Start or the
        // next BLOCKFACTORY trigger reloads it.
        int cart = ObscuredPrefs.GetInt("CART");
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        // The equality test means an owner of cart 3 also gets the lock popup here, never a coin
        // check.
        if (cart == 1)
        {
            // Example: 500 coins with CART 1 leaves 100 coins and CART 2; 399 coins only shows the
            // coin popup.
            if (coin >= car2_price)
            {
                // The setup runs before the prefs are written; nothing in Cart2Play reads CART or
                // COINCOUNT.
                Cart2Play();
                ObscuredPrefs.SetInt("CART", 2);
                coin -= car2_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car2Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 3, needing CART 2 and 3,600 coins.
    /// </summary>
    public void Cart3()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 2)
        {
            if (coin >= car3_price)
            {
                Cart3Play();
                ObscuredPrefs.SetInt("CART", 3);
                coin -= car3_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car3Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 4, needing CART 3 and 10,800 coins.
    /// </summary>
    public void Cart4()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 3)
        {
            if (coin >= car4_price)
            {
                Cart4Play();
                ObscuredPrefs.SetInt("CART", 4);
                coin -= car4_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car4Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 5, needing CART 4 and 32,400 coins.
    /// </summary>
    public void Cart5()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 4)
        {
            if (coin >= car5_price)
            {
                Cart5Play();
                ObscuredPrefs.SetInt("CART", 5);
                coin -= car5_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car5Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 6, except that coins are read only after the order check passes.
    /// </summary>
    public void Cart6()
    {
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 5)
        {
            long coin = ObscuredPrefs.GetLong("COINCOUNT");
            if (coin >= car6_price)
            {
                Cart6Play();
                ObscuredPrefs.SetInt("CART", 6);
                coin -= car6_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car6Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 7, needing CART 6 and 291,600 coins.
    /// </summary>
    public void Cart7()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 6)
        {
            if (coin >= car7_price)
            {
                Cart7Play();
                ObscuredPrefs.SetInt("CART", 7);
                coin -= car7_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car7Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 8, needing CART 7 and 874,800 coins.
    /// </summary>
    public void Cart8()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 7)
        {
            if (coin >= car8_price)
            {
                Cart8Play();
                ObscuredPrefs.SetInt("CART", 8);
                coin -= car8_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car8Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 9, needing CART 8 and 2,624,400 coins.
    /// </summary>
    public void Cart9()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 8)
        {
            if (coin >= car9_price)
            {
                Cart9Play();
                ObscuredPrefs.SetInt("CART", 9);
                coin -= car9_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car9Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 10, needing CART 9 and 8,000,000 coins, with two extra calls after the
    /// save.
    /// </summary>
    public void Cart10()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 9)
        {
            if (coin >= car10_price)
            {
                Cart10Play();
                ObscuredPrefs.SetInt("CART", 10);
                coin -= car10_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car10Particle);
                // Runs after Save, so the stored CART of 10 and the crystal flag set by Cart10Play
                // are already in place when these two calls run.
                LM.LegendBlockUpdate();
                UB.LegendBlockPopupOn();
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow for cart 11, needing CART 10 and 24,000,000 coins.
    /// </summary>
    public void Cart11()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 10)
        {
            if (coin >= car11_price)
            {
                Cart11Play();
                ObscuredPrefs.SetInt("CART", 11);
                coin -= car11_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car11Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Last purchase in the chain, needing CART 11 and 72,000,000 coins; no later cart exists to
    /// unlock.
    /// </summary>
    public void Cart12()
    {
        long coin = ObscuredPrefs.GetLong("COINCOUNT");
        int cart = ObscuredPrefs.GetInt("CART");
        if (cart == 11)
        {
            if (coin >= car12_price)
            {
                Cart12Play();
                ObscuredPrefs.SetInt("CART", 12);
                coin -= car12_price;
                ObscuredPrefs.SetLong("COINCOUNT", coin);
                scoreUI.CoinPlus(coin);
                ObscuredPrefs.Save();
                ParticleCreate(Car12Particle);
            }
            else
            {
                CoinPopup.gameObject.SetActive(false);
                CoinPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            cartLockPopup.gameObject.SetActive(false);
            cartLockPopup.gameObject.SetActive(true);
        }
    }
}
