/*
 * Checks buying in the factory against the saved prefs: carts, Green's speed upgrade, the four
 * crystal-shop skills, the two rewarded ads and their cooldowns, the interstitial counter and the
 * cloud's effects and legend. Open writes coins and int prefs through Saved and clears the game's
 * static flags before starting, so each test begins on its own values. Refused proves that a
 * refused click itself raises its popup, and TapCloud and Speeds seed Random so that a cloud tap
 * picks a known effect. Results are read both from ObscuredPrefs and from the texts the scene
 * shows.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
    /// <summary>Carts, Green's speed, the crystal shop, the ads and the cloud (issue 7).</summary>
    public class ShopTests : GameTest
    {
        /// <summary>The factory opened on saved coins and ints, after its first second.</summary>
        void Open(long coins, params (string key, int value)[] ints)
        {
            // Coins are saved as a long, while every other value is saved as an int.
            Saved(() =>
            {
                ObscuredPrefs.SetLong("COINCOUNT", coins);
                foreach (var (key, value) in ints) ObscuredPrefs.SetInt(key, value);
            });
            // Statics of the game that a running effect or cooldown of an earlier test leaves set.
            UnityAdsHelper.is_cristal_ads = UnityAdsHelper.is_gold_ads = false;
            // Without these resets, a cloud effect or tap flag left set by an earlier test would
            // carry into this one.
            CloudScript.isTouch = false;
            CloudScript.isBlock_X2 = 1;
            Tutorial.btn_touch = false;
            Start("ToyFactory");
            // The 1 s wait counts toward the cloud and cooldown timings in the tests below.
            Run("wait 1");
        }

        /// <summary>
        /// Reads the saved value straight from the prefs, with no default given.
        /// </summary>
        static int Int(string key) { return ObscuredPrefs.GetInt(key); }
        static long Coins { get { return ObscuredPrefs.GetLong("COINCOUNT"); } }
        /// <summary>
        /// Returns a Show path, not a state, so that it can sit among the pairs passed to Shows.
        /// </summary>
        static string Active(string path) { return path + ".gameObject.activeSelf"; }
        const string GreenX = "PlayerCtrl.transform.position.x";

        /// <summary>The popup is shut, the click made, and the popup is seen again.</summary>
        void Refused(string click, string popup)
        {
            ((Component)Shell.Resolve(popup)).gameObject.SetActive(false);
            // The popup was shut just before, so seeing it again means this click opened it.
            Run("click " + click);
            Assert.Equal("True", Show(Active(popup)));
        }

        /// <summary>
        /// Picks the ad kind first, then plays it; the result follows Advertisement.Ready and
        /// Advertisement.Result.
        /// </summary>
        void WatchAd(string kind) { Run("click UnityAdsHelper." + kind + "AdsClick", "click UnityAdsHelper.ShowRewardedAd"); }

        /// <summary>The cloud tapped with Random seeded so that it picks the wanted effect.</summary>
        void TapCloud(int seed)
        {
            // The seed fixes which effect the tap draws, so the same seed always gives the same
            // effect.
            UnityEngine.Random.InitState(seed);
            Run("click CloudScript.OnCloudDown");
        }

        /// <summary>A cloud effect on Green's speed, seen half a second after the tap and gone when its ten seconds are up.</summary>
        void Speeds(int seed, string during)
        {
            TapCloud(seed);
            // Effects show on the speed text 0.5 s after the tap, and after 10 s in all the base
            // 16.60m/s is back.
            Run("wait 0.5");
            Shows("PlayerCtrl.greenFinalSpeed.text", during);
            Run("wait 9.5");
            Shows("PlayerCtrl.greenFinalSpeed.text", "16.60m/s");
        }

        [Fact]
        public void BuyingTheTenthCartSpeedsGreenUpAndGivesTheLegendCrystal()
        {
            // Nine carts are owned and 8,000,000 coins pay exactly for the tenth.
            Open(8000000, ("CART", 9));
            Run("click PlayerCtrl.Cart10");
            Assert.Equal(10, Int("CART"));
            Assert.Equal(0, Coins);
            Assert.Equal(1, Int("LEGENDBLOCKCRISTAL"));
            // The tenth cart raises Green's saved speed to 17.5, compared to three decimal places.
            Assert.Equal(17.5f, ObscuredPrefs.GetFloat("GREENSPEED", 0), 3);
            Shows("UIScore.CoinText.text", "0", "PlayerCtrl.greenOriginalSpeed.text", "17.5m/s", Active("PlayerCtrl.cart10BuyBtn"), "True",
                Active("PlayerCtrl.cart11Lock"), "False",
                Active("LegendBlockManager.LegendBlockCristal"), "True", Active("UIButton.LegendBlockPopup"), "True");
            // At the block factory the new cart loads, and one time in eleven (this seed's) the legend crystal with it.
            UnityEngine.Random.InitState(18);
            // The seed makes this load the one that also brings the legend crystal.
            Run("touch PlayerCtrl BLOCKFACTORY");
            Shows("PlayerCtrl.cart10Blocks.9.activeSelf", "True", "PlayerCtrl.legend_cristal.0.activeSelf", "True");
        }

        [Fact]
        public void GreenSpeedUpgradesCostMoreEachTime()
        {
            // 11 coins pay exactly for two upgrades, each adding 0.1 m/s, and the price of the
            // next one becomes 7.
            Open(11);
            Run("click PlayerCtrl.GreenUpgrade", "click PlayerCtrl.GreenUpgrade");
            Assert.Equal(0, Coins);
            Assert.Equal(7, ObscuredPrefs.GetLong("GREENSPEEDPRICE"));
            Shows("PlayerCtrl.greenOriginalSpeed.text", "16.8m/s", "PlayerCtrl.greenFinalSpeed.text", "16.80m/s",
                "PlayerCtrl.greenSpeedUptxt.text", "7", "UIScore.CoinText.text", "0");
        }

        [Fact]
        public void CrystalShopSellsBoosterGoldenBlockShieldAndRainbow()
        {
            // Between them the four buys spend exactly 42 crystals and the 10,000,000 coins.
            Open(10000000, ("CRISTALCOUNT", 42));
            Run("click UnityAdsHelper.Buster", "click UnityAdsHelper.GoldBlock", "click UnityAdsHelper.CloudShild", "click UnityAdsHelper.RainbowBlock");
            Assert.Equal(0, Int("CRISTALCOUNT"));
            Assert.Equal(0, Coins);
            Assert.Equal(1, Int("LEGENDBLOCKRAINBOW"));
            // A bought booster or golden block shows 101% with a next price of 2; the pink price
            // rises to 202, and the shield and rainbow switch to their bought buttons.
            Shows("UIScore.CristalText.text", "0", "UnityAdsHelper.buster_speed_text.text", "(현재 속도 : 101%)", "UnityAdsHelper.busterPriceText.text", "2",
                "UnityAdsHelper.gold_block_text.text", "(현재 가격 : 101%)", "UnityAdsHelper.goldPriceText.text", "2", "BlockSell.pinkBlockPriceText.text", "202",
                Active("UnityAdsHelper.CloudShiledButton"), "False", Active("UnityAdsHelper.CloudShiledButton2"), "True",
                Active("UnityAdsHelper.RainbowBlockButton"), "False", Active("UnityAdsHelper.RainbowBlockButton2"), "True",
                Active("LegendBlockManager.LegendBlockRainbow"), "True", "PlayerCtrl.greenFinalSpeed.text", "20.92m/s");
        }

        [Fact]
        public void ShopsRefuseOutOfOrderCartsAndShortPurses()
        {
            // With 2 carts and 4 coins, the owned Cart2 and the out-of-order Cart4 hit the lock
            // popup, while Cart3 and the upgrade, whose price is 5, are short of coins.
            Open(4, ("CART", 2));
            Refused("PlayerCtrl.Cart2", "PlayerCtrl.cartLockPopup");
            Refused("PlayerCtrl.Cart4", "PlayerCtrl.cartLockPopup");
            Refused("PlayerCtrl.Cart3", "PlayerCtrl.CoinPopup");
            Refused("PlayerCtrl.GreenUpgrade", "PlayerCtrl.CoinPopup");
            foreach (var skill in new[] { "Buster", "GoldBlock", "CloudShild", "RainbowBlock" }) Refused("UnityAdsHelper." + skill, "UIButton.MaterialPopup");
            // No refused click changes anything saved.
            Assert.Equal(2, Int("CART"));
            Assert.Equal(4, Coins);
            Assert.Equal(0, Int("BUSTER") + Int("GOLDBLOCK") + Int("CLOUDSHILD") + Int("RAINBOWBLOCK"));
            Shows("PlayerCtrl.greenOriginalSpeed.text", "16.7m/s", "PlayerCtrl.greenSpeedUptxt.text", "5");
        }

        [Fact]
        public void CrystalAdGivesTwentyCrystalsAndCountsDown()
        {
            Open(0);
            // A finished ad gives 20 crystals, starts a 5:00 cooldown and moves the TV legend
            // counter to 1 of 10.
            WatchAd("Cristal");
            Assert.Equal(20, Int("CRISTALCOUNT"));
            Shows("UnityAdsHelper.cristal_ads_text.text", "5:00", "UIScore.CristalText.text", "20", Active("UnityAdsHelper.cristal_ads_btn_on"), "False",
                Active("UnityAdsHelper.cristal_ads_btn_off"), "True", "UnityAdsHelper.legend_tv_count_text.text", "보상형 광고 10번 클릭 (1/10)");
            Run("wait 2");
            Shows("UnityAdsHelper.cristal_ads_text.text", "04:58");
        }

        [Fact]
        public void GoldAdDoublesBlocksWhileItCountsDown()
        {
            Open(0);
            WatchAd("Gold");
            // The pink touch gives 10 blocks, double the 5 that a touch gives once the boost is
            // over (see 512).
            Run("wait 1", "touch CGetBlock PINK");
            Assert.Equal(10, Int("PINKCOUNT"));
            Assert.Equal(1, Int("LEGENDBLOCKDOUBLE"));
            Shows("UnityAdsHelper.gold_ads_text.text", "04:59", Active("UnityAdsHelper.gold_ads_btn_off"), "True",
                Active("UnityAdsHelper.gold_ads_btn_on"), "False", Active("LegendBlockManager.LegendBlockDouble"), "True");
        }

        [Fact]
        public void AdCooldownsGoOnAfterARestartAndGiveTheButtonsBack()
        {
            // Cooldowns saved from a past run, of 2 s and 1 s, resume on start: the first touch
            // still doubles.
            Open(0, ("CRISTALADS", 1), ("CRISTALADSTIME", 2), ("GOLDADS", 1), ("GOLDADSTIME", 1));
            Run("touch CGetBlock PINK");
            Assert.Equal(10, Int("PINKCOUNT"));
            Shows(Active("UnityAdsHelper.cristal_ads_btn_off"), "True", Active("UnityAdsHelper.gold_ads_btn_off"), "True");
            // With both cooldowns ended, a touch adds only 5 (10 becomes 15) and both ad buttons
            // are usable again.
            Run("wait 2", "touch CGetBlock PINK");
            Assert.Equal(15, Int("PINKCOUNT"));
            Shows("UnityAdsHelper.cristal_ads_text.text", "00:00", Active("UnityAdsHelper.cristal_ads_btn_off"), "False", Active("UnityAdsHelper.cristal_ads_btn_on"), "True",
                Active("UnityAdsHelper.gold_ads_btn_off"), "False", Active("UnityAdsHelper.gold_ads_btn_on"), "True");
        }

        [Fact]
        public void AdsNotReadySkippedOrFailedGiveNothingAndTheTenthGivesTheTvLegend()
        {
            // One more finished ad makes the tenth click, the one that gives the TV legend.
            Open(0, ("LEGENDADSCLICK", 9));
            // An ad that is not ready does not start, so no countdown text appears.
            Advertisement.Ready = false;
            WatchAd("Cristal");
            WatchAd("Gold");
            Shows("UnityAdsHelper.cristal_ads_text.text", "", "UnityAdsHelper.gold_ads_text.text", "");
            Advertisement.Ready = true;
            foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
            {
                Advertisement.Result = result;
                WatchAd("Cristal");
                WatchAd("Gold");
            }
            Assert.Equal(0, Int("CRISTALCOUNT"));
            // Skipped and failed ads add nothing to the click counter either; it is still 9.
            Assert.Equal(9, Int("LEGENDADSCLICK"));
            Shows("UnityAdsHelper.double_block", "1", Active("UnityAdsHelper.cristal_ads_btn_off"), "False", Active("UnityAdsHelper.gold_ads_btn_off"), "False");
            Advertisement.Result = ShowResult.Finished;
            WatchAd("Cristal");
            // The tenth finished ad brings crystals to 25 rather than the 20 a single ad pays.
            Assert.Equal(25, Int("CRISTALCOUNT"));
            Assert.Equal(1, Int("LEGENDBLOCKTV"));
            Shows(Active("LegendBlockManager.LegendBlockTV"), "True", "LegendBlockManager.RewardCristal.text", "X 25");
        }

        [Fact]
        public void EveryEleventhClickShowsAnInterstitial()
        {
            Open(0);
            // Ten clicks print nothing; the eleventh plays the interstitial and sets the counter
            // back to 0.
            for (int i = 0; i < 10; i++) Assert.Equal("", Printed("click UIButton.AddmobClick"));
            Assert.Equal("[Ad] video: Finished", Printed("click UIButton.AddmobClick"));
            Assert.Equal(0, Int("ADDMOBCLICK"));
        }

        [Fact]
        public void FiftiethCloudTapGivesTheLegendAndItsCoinLandsWhenTapped()
        {
            // Step 8 lets clouds appear, and the next counted tap will be the 50th.
            Open(0, ("TUTORIAL", 8), ("CLOUDCOUNT", 49));
            // With the first second of Open, the cloud is still hidden at 24 s and shown by 26 s.
            Run("wait 23");
            Shows("ParentCloudScript.cloud.activeSelf", "False");
            Run("wait 2");
            Shows("ParentCloudScript.cloud.activeSelf", "True");
            // Seed 22 makes the tap pay coins, which land only once the coin itself is tapped.
            TapCloud(22);
            Run("click CoinCtrl.OnCoinDown", "wait 1");
            Assert.Equal(90, Coins);
            Assert.Equal(1, Int("LEGENDBLOCKCLOUD"));
            Shows("CloudScript.cloud_text.text", "90코인 획득", "UIScore.CoinText.text", "90", "CloudScript.cloud_count_text.text", "구름 50번 클릭 (50 /50)",
                Active("LegendBlockManager.LegendBlockCloud"), "True");
        }

        [Fact]
        public void CloudEffectsLastTenSecondsAndTheShieldTurnsLightningIntoABoost()
        {
            // With the cloud legend saved, the cloud shows between 19 and 21 s from the start.
            Open(0, ("TUTORIAL", 9), ("LEGENDBLOCKCLOUD", 1), ("CRISTALCOUNT", 40));
            Run("wait 18");
            Shows("ParentCloudScript.cloud.activeSelf", "False");
            Run("wait 2");
            Shows("ParentCloudScript.cloud.activeSelf", "True");
            // Seed 9 speeds Green up; seed 38 speeds him up less, and he keeps walking.
            Speeds(9, "21.58m/s");
            string x = Show(GreenX);
            Speeds(38, "19.92m/s");
            Assert.NotEqual(x, x = Show(GreenX));
            int pink = Int("PINKCOUNT");
            // Seed 0 stops Green for the whole effect.
            TapCloud(0);
            // Green walks no more; a tap while an effect runs is not counted and starts nothing.
            Run("wait 0.5", "click CloudScript.OnCloudDown", "touch CGetBlock PINK", "wait 9.5", "touch CGetBlock PINK");
            Assert.Equal(x, Show(GreenX));
            // The two touches, one during the effect and one after it, add 15 blocks between them.
            Assert.Equal(pink + 15, Int("PINKCOUNT"));
            // Seed 6 without a shield slows Green to 8.30m/s.
            Speeds(6, "8.30m/s");
            TapCloud(3);
            // The crystal is still on its way when the cloud takes a tap again, three seconds on.
            Run("wait 3.5", "click UnityAdsHelper.CloudShild");
            TapCloud(6);
            Run("wait 0.5");
            // With the shield bought, seed 6 gives 24.90m/s instead of the slowdown.
            Shows("PlayerCtrl.greenFinalSpeed.text", "24.90m/s");
            Run("wait 3");
            Assert.Equal(2, Int("CRISTALCOUNT"));
            // Six taps counted: seeds 9, 38, 0, 6, 3 and 6. The tap made during an effect at 583
            // is not counted.
            Assert.Equal(6, Int("CLOUDCOUNT"));
            // The crystal's end, six seconds on, leaves the cloud to the strike, which runs its ten seconds out.
            Run("wait 7");
            Shows("PlayerCtrl.greenFinalSpeed.text", "16.60m/s");
        }

        [Fact]
        public void NoCloudBeforeTutorialStepEight()
        {
            // At step 7 no cloud shows, even past the 26 s by which one shows at step 8.
            Open(0, ("TUTORIAL", 7));
            Run("wait 26");
            Shows("ParentCloudScript.cloud.activeSelf", "False");
        }
    }
}
