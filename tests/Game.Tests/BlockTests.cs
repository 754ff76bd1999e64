/*
 * Drives the ToyFactory scene through script lines to check how blocks are earned, sold, exchanged
 * and crafted into toys, and how helpers and the sun spend mileage and crystals. Each test seeds
 * saved values through Open, acts with Run or Do, then reads the shown text through Texts or Shows
 * and the stored prefs through Keeps. Refused closes a popup before each action, so a refusal is
 * always seen fresh. FastForward raises the engine's time scale to get past long timers.
 * Random.InitState is set wherever an outcome depends on the engine's random draws.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

namespace Game.Tests
{
    /// <summary>Blocks: delivered, sold, exchanged, made into toys; helpers and the sun (J5, J6, J11, J12, J16, J17, J21).</summary>
    public class BlockTests : GameTest
    {
        /// <summary>
        /// Each pair holds the path that reads True while that popup is up and the script line that
        /// closes it. Refused uses both parts, and tests check the shown path for False after an
        /// accepted action.
        /// </summary>
        static readonly (string shown, string close) BlockPopup = ("BlockSell.blockPopup.gameObject.activeSelf", "click BlockSell.BlockPopupFade"),
            MaterialPopup = ("UIButton.MaterialPopup.gameObject.activeSelf", "click UIButton.MaterialPopupFade");

        /// <summary>The factory with these saved values (coins as a long); the cloud's and the ad's statics start idle.</summary>
        void Open(params (string key, int value)[] saved)
        {
            // Static fields keep their values between tests run in one process, so the cloud's
            // multiplier and the touch and gold-ad flags are reset before the scene starts.
            CloudScript.isBlock_X2 = 1;
            CloudScript.isTouch = UnityAdsHelper.is_gold_ads = false;
            Saved(() =>
            {
                foreach (var (key, value) in saved)
                    if (key == "COINCOUNT") ObscuredPrefs.SetLong(key, value); else ObscuredPrefs.SetInt(key, value);
            });
            Start("ToyFactory");
            // Half a second of frames lets Awake and Start finish and the UI show the saved values
            // before a test acts.
            Run("wait 0.5");
        }

        /// <summary>A long timer's seconds in fewer frames, by the engine's scaled time.</summary>
        void FastForward(int seconds)
        {
            Time.timeScale = 20;
            // At 20× scale, 305 seconds becomes a wait of 15.25. The scale is set back to 1 so
            // that later waits run at normal speed.
            Run("wait " + seconds / 20f);
            Time.timeScale = 1;
        }

        /// <summary>Texts of one component and what they show, as "field value; field value".</summary>
        void Texts(string component, string fieldsAndValues)
        {
            // Split(' ', 2) cuts only at the first space, so a value with spaces stays whole:
            // "toy1Text 보유 : 0" gives the field toy1Text and the value "보유 : 0". Trim drops the
            // space left after each ';'.
            foreach (var pair in fieldsAndValues.Split(';').Select(p => p.Trim().Split(' ', 2)))
                Assert.Equal(pair[1], Show(component + "." + pair[0] + ".text"));
        }

        /// <summary>
        /// Reads each key as an int, so it cannot check COINCOUNT, which is stored as a long.
        /// </summary>
        static void Keeps(params (string key, int value)[] saved)
        {
            foreach (var (key, value) in saved) Assert.Equal(value, ObscuredPrefs.GetInt(key));
        }

        /// <summary>
        /// Parsed with the invariant culture so a '.' decimal point reads the same whatever the
        /// machine's locale is.
        /// </summary>
        float GreenX() { return float.Parse(Show("PlayerCtrl.transform.position.x"), CultureInfo.InvariantCulture); }

        /// <summary>Each action (lines split by ';') is refused: the popup, closed first, shows.</summary>
        void Refused((string shown, string close) popup, params string[] actions)
        {
            foreach (var action in actions)
            {
                // Closing the popup first means one still up from an earlier action cannot make
                // this action pass.
                Do(popup.close + ";" + action);
                // The action is passed as the failure message, so a failing check names the action
                // that was accepted.
                Assert.True(Show(popup.shown) == "True", action);
            }
        }

        /// <summary>
        /// Splits at ';' so several script lines can be written as one string, the form Typed
        /// builds.
        /// </summary>
        void Do(string lines) { Run(lines.Split(';')); }

        /// <summary>Typing an amount into a shop's field and confirming it.</summary>
        static string Typed(string shop, string amount) { return $"type {shop}.change_text {amount};click {shop}.DozenChange"; }

        [Fact]
        public void GreenDrivesTheCartAndDeliversItsBlocks()
        {
            Open(("CART", 2));
            // Holding for 6.5 s drives Green past x 4. The flipped scale (-1) and the lit second
            // cart slot, with pink still at 0, show that the load is carried but not yet
            // delivered.
            Do("press;wait 6.5;release;wait 1");
            float driven = GreenX();
            Assert.True(driven > 4);
            Shows("PlayerCtrl.transform.localScale.x", "-1", "PlayerCtrl.cart2Blocks.1.activeSelf", "True", "UIScore.pinkBlockText.text", "0");
            // Holding again drives Green back (x falls), and delivery adds one pink and one gray,
            // both on screen and in the saved counts.
            Do("press;wait 4;release");
            Assert.True(GreenX() < driven);
            Texts("UIScore", "pinkBlockText 1; grayBlockText 1");
            Keeps(("PINKCOUNT", 1), ("GRAYCOUNT", 1));
        }

        [Fact]
        public void AnimalsCarryTheirBlocksToTheReceiverWithNoInput()
        {
            Open(("PIG", 1), ("PENGUIN", 1), ("HIPPO", 1), ("PANDA", 1));
            // Seeding the engine's random makes the animals' draws repeat from run to run.
            Random.InitState(3);
            // The hippo's stone cracks by its animation's events; the others need nothing.
            Do("click CHippo.StoneBlockRemove;click CHippo.StoneBlockRemove;click CHippo.StoneBlockRemove");
            // Each path resolves to the GameObject array that one animal carries.
            var carried = new[] { "CPigState._blocks", "CPenguinState._blocks", "CHippo.Block", "CPandaState.blocks" }.Select(p => (GameObject[])Shell.Resolve(p)).ToList();
            var delivered = Delivered(carried.SelectMany(b => b), 60);
            Assert.All(carried, blocks => Assert.Contains(delivered, blocks.Contains));
            // Counts what was delivered by tag: a block at scale 0.9 or more counts 5 and a
            // smaller one counts 1. For example, one big and two small pink make PINK 7, which
            // must match PINKCOUNT.
            var given = delivered.GroupBy(b => b.tag).ToDictionary(c => c.Key, c => c.Sum(b => b.transform.localScale.x >= 0.9f ? 5 : 1));
            foreach (var (colour, count) in given) Keeps((colour + "COUNT", count));
            Texts("UIScore", $"pinkBlockText {given.GetValueOrDefault("PINK")}; PurpleText {given.GetValueOrDefault("PURPLE")}");
        }

        [Fact]
        public void CloudAndAdDoubleTheBlocksForAWhileButNotCrystalsOrTheGiraffesCoins()
        {
            Open(("TUTORIAL", 9), ("GIRAFFELV", 2), ("GIRAFFEEVOLVELV", 1), ("LEGENDBLOCKGIRAFFE", 1));
            // The first touch gives 1 navy. With the gold ad watched, the next touch gives 2, for
            // a total of 3.
            Do("touch CGetBlock NAVY;click UnityAdsHelper.GoldAdsClick;click UnityAdsHelper.ShowRewardedAd;touch CGetBlock NAVY");
            Texts("UIScore", "navyBlockText 3");
            FastForward(25);
            Random.InitState(0);
            // After the cloud is pressed, one touch adds 4 navy, taking it from 3 to 7.
            Do("click CloudScript.OnCloudDown;wait 0.1;touch CGetBlock NAVY");
            Texts("UIScore", "navyBlockText 7");
            Do("touch CGetBlock PINK;touch CGetBlock CRISTAL;touch CGetBlock COIN");
            // Crystals are not doubled: one crystal touch leaves CristalText at 1.
            Texts("UIScore", "pinkBlockText 20; CristalText 1; CoinText 520");
            FastForward(305);
            // After another 305 seconds one touch adds a single navy, from 7 to 8, so the doubling
            // has ended.
            Do("wait 0.1;touch CGetBlock NAVY");
            Texts("UIScore", "navyBlockText 8");
        }

        [Fact]
        public void SellingATenthAllOrATypedAmountPaysTheColoursPrice()
        {
            Open(("PINKCOUNT", 57), ("GRAYCOUNT", 5), ("GRAYBROWNCOUNT", 3));
            // A tenth of 57 is taken as 5, so pink drops to 52 and 1,000 coins are paid.
            Run("click BlockSell.PinkBlockTenSell");
            Texts("UIScore", "pinkBlockText 52; CoinText 1,000");
            // All 5 gray are sold, NextBlock -1 moves the shop's choice, and the typed 2 sells two
            // of the 3 gray-brown, leaving 1. Coins reach 7,300 in all.
            Do("click BlockSell.GrayYesNo;click BlockSell.GrayBlockAllSell;click BlockSell.NextBlock -1;" + Typed("BlockSell", "2"));
            Texts("UIScore", "grayBlockText 0; GrayBrownText 1; CoinText 7,300");
            // After accepted sales, both the gray confirm button and the block popup are hidden.
            Shows("BlockSell.Gray_Yes.gameObject.activeSelf", "False", BlockPopup.shown, "False");
        }

        [Fact]
        public void SellingTooFewZeroOrAnEmptyAmountGivesTheBlockPopup()
        {
            Open(("PINKCOUNT", 9), ("NAVYCOUNT", 5));
            // A tenth of 9 gives nothing to sell, and gray is 0 so selling all has nothing to
            // sell. The typed amounts 6, 0 and empty are each turned away.
            Refused(BlockPopup, "click BlockSell.PinkBlockTenSell", "click BlockSell.GrayBlockAllSell",
                "click BlockSell.NextBlock 2;" + Typed("BlockSell", "6"), Typed("BlockSell", "0"), Typed("BlockSell", ""));
            Keeps(("PINKCOUNT", 9), ("NAVYCOUNT", 5));
            // No sale went through, so coins stay at 0.
            Texts("UIScore", "CoinText 0; navyBlockText 5");
        }

        [Fact]
        public void ExchangingTwoBlocksAndTheFeeGivesOneOfTheNextColour()
        {
            Open(("PINKCOUNT", 7), ("GRAYCOUNT", 10), ("NAVYCOUNT", 1), ("WHITECOUNT", 100), ("COINCOUNT", 20000));
            Do("click ChangeBlock.GrayChange;click ChangeBlock.NavyTrue;wait 0.3;click ChangeBlock.NavyFalse;wait 0.3");
            Do("click ChangeBlock.RedYesNo;click ChangeBlock.RedTenChange");
            Shows("ChangeBlock.Red_Yes.gameObject.activeSelf", "False");
            Do(Typed("ChangeBlock", "2") + ";click ChangeBlock.CristalChange");
            // The net result of every exchange above: 6 pink and 100 white are spent, red and
            // crystal appear, and coins fall from 20,000 to 9,950, which is 10,050 in fees.
            Texts("UIScore", "pinkBlockText 1; grayBlockText 9; navyBlockText 1; redBlockText 1; WhiteText 0; CristalText 1; CoinText 9,950");
            Shows(MaterialPopup.shown, "False");
        }

        [Fact]
        public void ExchangingWithTooFewBlocksOrCoinsGivesTheMaterialPopup()
        {
            Open(("PINKCOUNT", 1), ("WHITECOUNT", 99), ("GREENREDCOUNT", 4), ("COINCOUNT", 2099));
            // 1073741825 is 2^30 + 1. At two blocks per exchange that needs 2,147,483,650 blocks,
            // which is past int.MaxValue, and it must still be refused like the empty and zero
            // amounts.
            Refused(MaterialPopup, "click ChangeBlock.GrayChange", "click ChangeBlock.CristalChange", Typed("ChangeBlock", ""), Typed("ChangeBlock", "0"),
                Typed("ChangeBlock", "1"), Typed("ChangeBlock", "1073741825"), "click ChangeBlock.GrayBrownTenChange");
            // With 4 green-red and 2,099 coins one gray-brown exchange goes through. Green-red
            // drops to 2 and coins to 1,049, a fee of 1,050.
            Run(MaterialPopup.close, "click ChangeBlock.GrayBrownChange");
            Shows(MaterialPopup.shown, "False", "UIScore.GrayBrownText.text", "1");
            // The 2 green-red left are still enough blocks, so this refusal comes from 1,049 coins
            // being below the 1,050 fee.
            Refused(MaterialPopup, "click ChangeBlock.GrayBrownChange");
            Keeps(("PINKCOUNT", 1), ("WHITECOUNT", 99), ("GREENREDCOUNT", 2), ("GRAYBROWNCOUNT", 1));
            Assert.Equal(1049, ObscuredPrefs.GetLong("COINCOUNT"));
        }

        [Fact]
        public void ToysAreCraftedFromTwoColoursAndTradedForMileage()
        {
            Open(("PINKCOUNT", 100), ("GRAYCOUNT", 100), ("NAVYCOUNT", 50), ("REDCOUNT", 50), ("TOY1", 1), ("TOY2", 2), ("TOY3", 3), ("TOY4", 3), ("TOY5", 3));
            // One toy2 is made: toy2 goes from 2 to 3 and all 50 navy are spent.
            Run("click GameManager2.Toy2Btn");
            Shows("GameManager2.toy2Text.text", "보유 : 3", "UIScore.navyBlockText.text", "0");
            // Toy1 goes from 1 to 3 while pink goes from 100 to 0, and no block popup appears.
            Do("click GameManager2.Toy1True;wait 0.3;click GameManager2.Toy1False;wait 0.3");
            Shows("GameManager2.toy1Text.text", "보유 : 3", "UIScore.pinkBlockText.text", "0", BlockPopup.shown, "False");
            // With at least 3 of each of the five toys, the trade gives 1 mileage and leaves toy1
            // and toy5 at 0.
            Run("click GameManager2.ChangeToy");
            Texts("GameManager2", "mileageText 1; toy1Text 보유 : 0; toy5Text 보유 : 0");
        }

        [Fact]
        public void HelpersAreHiredAndLevelledWithMileage()
        {
            Open(("MILEAGE", 21), ("CRISTALCOUNT", 10));
            // Each helper is clicked twice, and the 21 mileage is all spent, as mileageText 0
            // shows.
            foreach (var helper in new[] { "Yellow", "Blue", "Black" }) Run($"click GameManager2.{helper}Upgrade", $"click GameManager2.{helper}Upgrade");
            Texts("GameManager2", "yellowText 레벨업; autoSpeedText (속도 : 28%); blockPriceText (추가 가격 : 20%); blockCountText (추가 개수 : 20개); mileageText 0");
            Texts("BlockSell", "GreenRedPriceText 2,760; GrayBrownPriceText 3,120");
            foreach (var helper in new[] { "yellow", "blue", "black" }) Shows($"GameManager2.{helper}Player.activeSelf", "True");
            float start = GreenX();
            // After one second Green has moved right. The sun's result with the helpers hired
            // shows +120, where the sun test without them shows +100.
            Do("wait 1;click SunManager.SunResult");
            Assert.True(GreenX() > start);
            Shows("SunManager.block_text.text", "+120");
        }

        [Fact]
        public void RefusedToysAndHelpersSpendNothing()
        {
            Open(("PINKCOUNT", 60), ("GRAYCOUNT", 49), ("MILEAGE", 2), ("TOY1", 3), ("TOY2", 3), ("TOY3", 3), ("TOY4", 3), ("TOY5", 2));
            Refused(BlockPopup, "click GameManager2.Toy1Btn");
            // With toy5 at 2 the trade falls short, and blue and black are refused with 2 mileage.
            Refused(MaterialPopup, "click GameManager2.ChangeToy", "click GameManager2.BlueUpgrade", "click GameManager2.BlackUpgrade");
            // Yellow is hired for 1 mileage (2 down to 1) and its price rises to 2, so the second
            // hire is refused with 1 left.
            Run(MaterialPopup.close, "click GameManager2.YellowUpgrade");
            Refused(MaterialPopup, "click GameManager2.YellowUpgrade");
            Shows("GameManager2.bluePlayer.activeSelf", "False", "GameManager2.blackPlayer.activeSelf", "False");
            Keeps(("PINKCOUNT", 60), ("TOY1", 3), ("MILEAGE", 1), ("YELLOWPLAYERPRICE", 2));
        }

        [Fact]
        public void SunComesOnceTheBirdIsOwnedAndTradesTenCrystalsForBlocks()
        {
            Open(("PENGUIN", 1), ("CRISTALCOUNT", 85));
            FastForward(200);
            Shows("SunManager.sun.activeSelf", "False");
            // The sun stayed off for 200 seconds until the bird is bought here with crystals.
            Run("click GameManager.BirdBuyCristalBtn");
            FastForward(200);
            Shows("SunManager.sun.activeSelf", "True");
            Run("click SunManager.SunTouch");
            Shows("UIButton.SunPopup.gameObject.activeSelf", "True");
            Random.InitState(0);
            Do("click SunManager.SunResult;click SunMove.ActiveOff");
            // Crystals end at 5 from the starting 85, so the bird and the sun's trade took 80
            // between them. The sun's trade adds 100 red-orange blocks.
            Shows("UIButton.SunResultPopup.gameObject.activeSelf", "True", "SunManager.block_text.text", "+100",
                "SunManager.block.11.activeSelf", "True", "UIScore.RedOrangeText.text", "100", "UIScore.CristalText.text", "5", "SunManager.sun.activeSelf", "False");
            // With only 5 crystals left the trade is refused.
            Refused(MaterialPopup, "click SunManager.SunResult");
        }
    }
}
