/*
 * Runs rewarded-ad bonuses and crystal or coin purchases, keeping all progress in ObscuredPrefs so
 * it survives restarts. CristalAdsClick or GoldAdsClick first stores which reward to give, then
 * ShowRewardedAd either plays an ad and grants in HandleShowResult, or, with NoAdsBuy saved,
 * grants straight away. A crystal reward adds crystals, a gold reward sets double_block to 2, and
 * each starts a 300 second countdown that TimeReduce lowers once a second and saves. Purchases
 * take crystals or coins, set saved flags and call SkillUpdate, which refreshes the button pairs
 * and the derived buster_speed and gold_block_price.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;
using DG.Tweening.Core;

using System.Security.Cryptography;

using CodeStage.AntiCheat.ObscuredTypes;

public class UnityAdsHelper : MonoBehaviour
{
    public PlayerCtrl PC;
    public BlockSell BS;

    public GameObject skill_particle;

    public LegendBlockManager LM;

    public UIButton UB;
    public UIScore ui_score;

    public Image cristal_ads_btn_on;
    public Image cristal_ads_btn_off;
    /// <summary>
    /// Static, so every instance shares it; true while the crystal bonus countdown runs.
    /// </summary>
    static public bool is_cristal_ads = false;
    public Text cristal_ads_text;

    public Image gold_ads_btn_on;
    public Image gold_ads_btn_off;
    static public bool is_gold_ads = false;
    public Text gold_ads_text;
    public Text legend_tv_count_text;

    /// <summary>
    /// Replaced in Awake by the saved remaining seconds, 300 when none is saved.
    /// </summary>
    private float cristal_ads_time = 10;
    private float gold_ads_time = 10;

    public Text buster_speed_text;
    public Text gold_block_text;

    /// <summary>
    /// Derived in SkillUpdate from the saved BUSTER count; PC.SpeedUpdate is called right after
    /// each change.
    /// </summary>
    public ObscuredFloat buster_speed = 1.0f;
    /// <summary>
    /// 2 while the gold ad bonus runs, 1 otherwise.
    /// </summary>
    public ObscuredInt double_block = 1;
    /// <summary>
    /// Percentage bonus derived in SkillUpdate as GOLDBLOCK divided by 3.
    /// </summary>
    public ObscuredInt gold_block_price = 1;

    public Image CloudShiledButton;
    public Image CloudShiledButton2;

    public Image DoubleBlockButton;
    public Image DoubleBlockButton2;

    public Image RainbowBlockButton;
    public Image RainbowBlockButton2;

    public Image busterPos;
    public Image GoldPos;

    private float cristalminutes;
    private float cristalsecond;
    private float coinminutes;
    private float coinsecond;


    private void Awake()
    {
        // Without a network, both objects are shown; with one, nothing changes here.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            be_active_cristal.gameObject.SetActive(true);
            be_active_block.gameObject.SetActive(true);
        }
        else
        {   

        }

        // Buttons and derived values are set from saved flags before the ad state is restored
        // below.
        SkillUpdate();
        LM.LegendBlockUpdate();

        // Resumes the countdown from the saved seconds, so a restart continues where it stopped.
        cristal_ads_time = ObscuredPrefs.GetInt("CRISTALADSTIME", 300);
        int cristal_ads = ObscuredPrefs.GetInt("CRISTALADS", 0);
        if (cristal_ads == 1)
        {
            is_cristal_ads = true;

            cristal_ads_btn_off.gameObject.SetActive(true);
            cristal_ads_btn_on.gameObject.SetActive(false);
        }

        gold_ads_time = ObscuredPrefs.GetInt("GOLDADSTIME", 300);
        // The gold flag is read into the same local; a saved 1 restores doubling to 2.
        cristal_ads = ObscuredPrefs.GetInt("GOLDADS", 0);
        if (cristal_ads == 1)
        {
            is_gold_ads = true;
            double_block = 2;

            gold_ads_btn_off.gameObject.SetActive(true);
            gold_ads_btn_on.gameObject.SetActive(false);
        }

        int ads_count = ObscuredPrefs.GetInt("LEGENDADSCLICK", 0);
        legend_tv_count_text.text = "보상형 광고 10번 클릭 (" + ads_count + "/10)";
    }

    void Start()
    {
        // Runs for the object's whole life but only changes anything while a bonus flag is set.
        StartCoroutine(TimeReduce());

        // Both prices start at 1 and rise by 1 with each purchase in Buster and GoldBlock.
        int buster_price = ObscuredPrefs.GetInt("BUSTERPRICE", 1);
        busterPriceText.text = buster_price.ToString();

        int gold_price = ObscuredPrefs.GetInt("GOLDPRICE", 1);
        goldPriceText.text = gold_price.ToString();
    }

    /// <summary>
    /// Each second, every active countdown loses one second, saves what is left and redraws as
    /// mm:ss; from 300 the first tick gives 299, which is 4 minutes 59 seconds, "04:59".
    /// </summary>
    IEnumerator TimeReduce()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            if (is_cristal_ads == true)
            {
                cristal_ads_time--;

                ObscuredPrefs.SetInt("CRISTALADSTIME", (int)cristal_ads_time);
                ObscuredPrefs.Save();

                // Whole minutes plus leftover seconds: 125 becomes 2 and 5, shown as "02:05".
                cristalminutes = Mathf.FloorToInt(cristal_ads_time / 60F);
                cristalsecond = cristal_ads_time % 60;
                cristal_ads_text.text = string.Format("{0:00}:{1:00}", cristalminutes, cristalsecond);

                // Both timers end at zero, and the saved flag is cleared so the next start does not
                // resume them.
                if (cristal_ads_time <= 0)
                {
                    cristal_ads_btn_on.gameObject.SetActive(true);
                    cristal_ads_btn_off.gameObject.SetActive(false);

                    is_cristal_ads = false;
                    ObscuredPrefs.SetInt("CRISTALADS", 0);
                    ObscuredPrefs.Save();
                }
            }

            if (is_gold_ads == true)
            {
                gold_ads_time--;

                ObscuredPrefs.SetInt("GOLDADSTIME", (int)gold_ads_time);
                ObscuredPrefs.Save();

                coinminutes = Mathf.FloorToInt(gold_ads_time / 60F);
                coinsecond = gold_ads_time % 60;
                gold_ads_text.text = string.Format("{0:00}:{1:00}", coinminutes, coinsecond);

                if (gold_ads_time <= 0)
                {
                    gold_ads_btn_on.gameObject.SetActive(true);
                    gold_ads_btn_off.gameObject.SetActive(false);

                    is_gold_ads = false;
                    ObscuredPrefs.SetInt("GOLDADS", 0);
                    ObscuredPrefs.Save();
                    // Ending the gold bonus also sets doubling back to 1.
                    double_block = 1;
                }
            }
        }
    }

    /// <summary>
    /// Shown by Awake only when there is no network.
    /// </summary>
    public GameObject be_active_cristal;
    public GameObject be_active_block;

    /// <summary>
    /// Without NoAdsBuy an ad plays only if "rewardedVideo" is ready, and any reward waits for
    /// HandleShowResult; with NoAdsBuy the same reward is given at once. Both paths read ADSCLICK,
    /// so a click handler must have set it first.
    /// </summary>
    public void ShowRewardedAd()
    {
        bool was_buy = ObscuredPrefs.GetBool("NoAdsBuy", false);
        if (was_buy == false)
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
        else
        {
            // Each granted reward counts toward the legend block; only the exact tenth saves
            // LEGENDBLOCKTV, refreshes the legend state and opens the popup, so later counts do
            // not repeat it.
            int ads_count = ObscuredPrefs.GetInt("LEGENDADSCLICK", 0);
            ads_count++;

            ObscuredPrefs.SetInt("LEGENDADSCLICK", ads_count);
            legend_tv_count_text.text = "보상형 광고 10번 클릭 (" + ads_count + "/10)";

            if (ads_count == 10)
            {
                ObscuredPrefs.SetInt("LEGENDBLOCKTV", 1);
                ObscuredPrefs.Save();
                LM.LegendBlockUpdate();

                UB.LegendBlockPopupOn();
            }

            // 1 gives the crystal reward and 2 the gold reward; any other value only counts toward
            // the legend block.
            int ads_number = ObscuredPrefs.GetInt("ADSCLICK");
            if (ads_number == 1)
            {
                int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);

                int tv_legend = ObscuredPrefs.GetInt("LEGENDBLOCKTV", 0);
                if (tv_legend == 1)
                {
                    // Once LEGENDBLOCKTV is saved the reward rises from 20 to 25 crystals.
                    cristal_count += 25;
                }
                else
                {
                    cristal_count += 20;
                }

                ObscuredPrefs.SetInt("CRISTALCOUNT", cristal_count);

                cristal_ads_btn_off.gameObject.SetActive(true);
                cristal_ads_btn_on.gameObject.SetActive(false);
                is_cristal_ads = true;

                // Starts a fresh 300 second countdown and saves it so Awake can resume it.
                ObscuredPrefs.SetInt("CRISTALADSTIME", 300);
                cristal_ads_time = ObscuredPrefs.GetInt("CRISTALADSTIME", 300);
                ObscuredPrefs.SetInt("CRISTALADS", 1);
                ObscuredPrefs.Save();

                ui_score.CristalPlus(cristal_count);
            }
            else if (ads_number == 2)
            {
                // DoubleBlock acts only the first time; later gold rewards just restart doubling
                // and the timer.
                DoubleBlock();
                double_block = 2;

                gold_ads_btn_off.gameObject.SetActive(true);
                gold_ads_btn_on.gameObject.SetActive(false);
                is_gold_ads = true;

                ObscuredPrefs.SetInt("GOLDADSTIME", 300);
                gold_ads_time = ObscuredPrefs.GetInt("GOLDADSTIME", 300);
                ObscuredPrefs.SetInt("GOLDADS", 1);
                ObscuredPrefs.Save();
            }
        }
    }

    public void CristalAdsClick()
    {
        // Only records which reward the next ad gives; ShowRewardedAd starts the ad.
        ObscuredPrefs.SetInt("ADSCLICK", 1);
        ObscuredPrefs.Save();

        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The label is preset to the full five minutes only when an ad is ready.
            cristal_ads_text.text = "5:00";
        }
    }

    public void GoldAdsClick()
    {
        ObscuredPrefs.SetInt("ADSCLICK", 2);
        ObscuredPrefs.Save();

        if (Advertisement.IsReady("rewardedVideo"))
        {
            gold_ads_text.text = "5:00";
        }
    }

    /// <summary>
    /// Only Finished grants anything, in the same steps as ShowRewardedAd's NoAdsBuy branch;
    /// Skipped and Failed leave all state as it was.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                int ads_count = ObscuredPrefs.GetInt("LEGENDADSCLICK", 0);
                ads_count++;

                ObscuredPrefs.SetInt("LEGENDADSCLICK", ads_count);
                legend_tv_count_text.text = "보상형 광고 10번 클릭 (" + ads_count + "/10)";

                if (ads_count == 10)
                {
                    ObscuredPrefs.SetInt("LEGENDBLOCKTV", 1);
                    ObscuredPrefs.Save();
                    LM.LegendBlockUpdate();

                    UB.LegendBlockPopupOn();
                }

                int ads_number = ObscuredPrefs.GetInt("ADSCLICK");
                if (ads_number == 1)
                {
                    int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);

                    int tv_legend = ObscuredPrefs.GetInt("LEGENDBLOCKTV", 0);
                    if (tv_legend == 1)
                    {
                        cristal_count += 25;
                    }
                    else
                    {
                        cristal_count += 20;
                    }

                    ObscuredPrefs.SetInt("CRISTALCOUNT", cristal_count);

                    cristal_ads_btn_off.gameObject.SetActive(true);
                    cristal_ads_btn_on.gameObject.SetActive(false);
                    is_cristal_ads = true;

                    ObscuredPrefs.SetInt("CRISTALADSTIME", 300);
                    cristal_ads_time = ObscuredPrefs.GetInt("CRISTALADSTIME", 300);
                    ObscuredPrefs.SetInt("CRISTALADS", 1);
                    ObscuredPrefs.Save();

                    ui_score.CristalPlus(cristal_count);
                }
                else if (ads_number == 2)
                {
                    DoubleBlock();
                    double_block = 2;

                    gold_ads_btn_off.gameObject.SetActive(true);
                    gold_ads_btn_on.gameObject.SetActive(false);
                    is_gold_ads = true;

                    ObscuredPrefs.SetInt("GOLDADSTIME", 300);
                    gold_ads_time = ObscuredPrefs.GetInt("GOLDADSTIME", 300);
                    ObscuredPrefs.SetInt("GOLDADS", 1);
                    ObscuredPrefs.Save();
                }

                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:

                break;
        }
    }

    /// <summary>
    /// Costs 40 crystals and saves the CLOUDSHILD flag, after which SkillUpdate swaps its button
    /// pair; with fewer crystals only the shortage popup opens.
    /// </summary>
    public void CloudShild()
    {
        int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);
        if (cristal_count >= 40)
        {
            ObscuredPrefs.SetInt("CLOUDSHILD", 1);

            cristal_count -= 40;
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal_count);

            ui_score.CristalPlus(cristal_count);

            SkillUpdate();
        }
        else
        {
            UB.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// Costs 10,000,000 coins, e.g. 12,000,000 leaves 2,000,000; it also saves the legend rainbow
    /// flag and refreshes the legend state.
    /// </summary>
    public void RainbowBlock()
    {
        long count = ObscuredPrefs.GetLong("COINCOUNT", 0);
        if (count >= 10000000)
        {
            ObscuredPrefs.SetInt("RAINBOWBLOCK", 1);

            count -= 10000000;
            ObscuredPrefs.SetLong("COINCOUNT", count);

            ui_score.CoinPlus(count);

            ObscuredPrefs.SetInt("LEGENDBLOCKRAINBOW", 1);
            ObscuredPrefs.Save();

            SkillUpdate();
            LM.LegendBlockUpdate();

            UB.LegendBlockPopupOn();
        }
        else
        {
            UB.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// The local here is the saved DOUBLEBLOCK flag, not the double_block field; while it is 0 this
    /// sets it and the legend flag, so the work happens once.
    /// </summary>
    public void DoubleBlock()
    {
        int double_block = ObscuredPrefs.GetInt("DOUBLEBLOCK", 0);

        if (double_block == 0)
        {
            ObscuredPrefs.SetInt("DOUBLEBLOCK", 1);
            SkillUpdate();

            ObscuredPrefs.SetInt("LEGENDBLOCKDOUBLE", 1);
            ObscuredPrefs.Save();
            LM.LegendBlockUpdate();

            UB.LegendBlockPopupOn();
        }
    }

    public Text busterPriceText;
    public Text goldPriceText;

    /// <summary>
    /// Each purchase costs the current price, adds 3 to BUSTER and raises the price by 1; with 10
    /// crystals and price 4, 6 crystals remain and the price becomes 5.
    /// </summary>
    public void Buster()
    {
        int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);
        int buster_price = ObscuredPrefs.GetInt("BUSTERPRICE", 1);

        if (cristal_count >= buster_price)
        {
            cristal_count -= buster_price;
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal_count);

            int buster = ObscuredPrefs.GetInt("BUSTER", 0);
            buster += 3;
            ObscuredPrefs.SetInt("BUSTER", buster);

            ui_score.CristalPlus(cristal_count);
            SkillUpdate();

            UB.LevelUpParticleOn(busterPos, 0.9f);

            buster_price++;
            ObscuredPrefs.SetInt("BUSTERPRICE", buster_price);
            busterPriceText.text = buster_price.ToString();

            ObscuredPrefs.Save();

            // At tutorial step 6 this purchase sets Tutorial.btn_touch.
            int tutorial = ObscuredPrefs.GetInt("TUTORIAL", 1);
            if (tutorial == 6)
            {
                Tutorial.btn_touch = true;
            }
        }
        else
        {
            UB.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// Priced like Buster; each purchase adds 3 to GOLDBLOCK, then runs the BS price upgrade for
    /// all sixteen block kinds.
    /// </summary>
    public void GoldBlock()
    {
        int cristal_count = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);
        int gold_price = ObscuredPrefs.GetInt("GOLDPRICE", 1);

        if (cristal_count >= gold_price)
        {
            cristal_count -= gold_price;
            ObscuredPrefs.SetInt("CRISTALCOUNT", cristal_count);

            int gold_block = ObscuredPrefs.GetInt("GOLDBLOCK", 0);
            gold_block += 3;

            gold_price++;
            ObscuredPrefs.SetInt("GOLDPRICE", gold_price);
            // GOLDBLOCK is saved before SkillUpdate, so gold_block_price already includes this
            // purchase when the BS calls run.
            ObscuredPrefs.SetInt("GOLDBLOCK", gold_block);
            goldPriceText.text = gold_price.ToString();

            ui_score.CristalPlus(cristal_count);
            SkillUpdate();

            UB.LevelUpParticleOn(GoldPos, 0.9f);

            BS.PinkBlockPriceUpgrade();
            BS.GrayBlockPriceUpgrade();

            BS.NavyBlockPriceUpgrade();
            BS.RedBlockPriceUpgrade();
            BS.BrownBlockPriceUpgrade();
            BS.GreenBlockPriceUpgrade();
            BS.BlueBlockPriceUpgrade();
            BS.YellowBlockPriceUpgrade();

            BS.PurpleBlockPriceUpgrade();
            BS.WhiteBlockPriceUpgrade();
            BS.BrownYellowBlockPriceUpgrade();
            BS.RedOrangeBlockPriceUpgrade();
            BS.WhiteYellowBlockPriceUpgrade();
            BS.PinkGrayBlockPriceUpgrade();
            BS.GreenRedBlockPriceUpgrade();
            BS.GrayBrownBlockPriceUpgrade();

            ObscuredPrefs.Save();

            // At tutorial step 7 this purchase sets Tutorial.btn_touch.
            int tutorial = ObscuredPrefs.GetInt("TUTORIAL", 1);
            if (tutorial == 7)
            {
                Tutorial.btn_touch = true;
            }
        }
        else
        {
            UB.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// For each saved skill flag, the first button of its pair shows while it is 0 and the second
    /// once it is 1; then both derived values and their labels are recomputed.
    /// </summary>
    void SkillUpdate()
    {
        int is_skill_on = ObscuredPrefs.GetInt("CLOUDSHILD", 0);
        if (is_skill_on == 1)
        {
            CloudShiledButton.gameObject.SetActive(false);
            CloudShiledButton2.gameObject.SetActive(true);
        }
        else
        {
            CloudShiledButton.gameObject.SetActive(true);
            CloudShiledButton2.gameObject.SetActive(false);
        }

        is_skill_on = ObscuredPrefs.GetInt("RAINBOWBLOCK", 0);
        if (is_skill_on == 1)
        {
            RainbowBlockButton.gameObject.SetActive(false);
            RainbowBlockButton2.gameObject.SetActive(true);
        }
        else
        {
            RainbowBlockButton.gameObject.SetActive(true);
            RainbowBlockButton2.gameObject.SetActive(false);
        }

        int buster = ObscuredPrefs.GetInt("BUSTER", 0);
        // Float division, so 3 BUSTER adds 1 percent: 6 gives 1.02, shown as "102%", and 4 gives
        // about 1.0133, shown as "101%".
        buster_speed = buster / 3f * 0.01f + 1.0f;
        buster_speed_text.text = "(현재 속도 : " + (buster_speed * 100.0f).ToString("N0") + "%)";
        PC.SpeedUpdate();

        int gold = ObscuredPrefs.GetInt("GOLDBLOCK", 0);
        // Integer division: GOLDBLOCK 9 gives 3, shown as "103%", and 10 still gives 3.
        gold_block_price = gold / 3;
        gold_block_text.text = "(현재 가격 : " + (gold_block_price + 100).ToString() + "%)";
        ObscuredPrefs.Save();
    }
}
