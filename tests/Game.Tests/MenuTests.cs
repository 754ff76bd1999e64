/*
 * Checks the factory scene's menus: the eight tutorial steps, the wandering helper and its
 * chatter, the review prompt, coupons, sharing and links, sound and frame-rate settings, credits,
 * tabs, the back key, the cross-promotion popup and the cheat key. Each test starts the factory
 * through Open, which can first write prefs through Saved so that the scene loads them. It then
 * drives the scene with host command lines and reads fields back as text through Show, while On
 * and Off turn those reads into assertions on whether objects are active. A test may call Open
 * again to restart on new prefs.
 */
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : GameTest
    {
        /// <summary>
        /// Play is the store's page prefix, to which each app's id is appended; Store is the exact
        /// console line that opening this game's own page prints.
        /// </summary>
        const string Play = "https://play.google.com/store/apps/details?id=", Store = "[OpenURL] " + Play + "com.EldaLin.BOG";

        /// <summary>
        /// With saved given, the values are written and saved and the engine is reset before the
        /// start, so the new scene reads them. Without it, the scene starts on whatever the engine
        /// still holds. The 0.1 s wait lets the scene's first frames run before anything is
        /// checked.
        /// </summary>
        void Open(Action saved = null)
        {
            if (saved != null) Saved(saved);
            Start("ToyFactory");
            Run("wait 0.1");
        }

        /// <summary>
        /// Only the exact text "True" counts as active, so a path that fails to resolve reads as
        /// inactive.
        /// </summary>
        bool Active(string path) { return Show(path + ".gameObject.activeSelf") == "True"; }
        /// <summary>
        /// Each path is passed as the assertion message, so a failure names the object that was in
        /// the wrong state.
        /// </summary>
        void On(params string[] paths) { foreach (var p in paths) Assert.True(Active(p), p); }
        void Off(params string[] paths) { foreach (var p in paths) Assert.False(Active(p), p); }

        // J22 the tutorial.

        static readonly string[] StepActions = { "touch CGetBlock PINK", "click GameManager.PigBuyBlockBtn",
            "type BlockSell.change_text 2|click BlockSell.DozenChange", "click PlayerCtrl.Cart2", "click ChangeBlock.GrayChange",
            "click UnityAdsHelper.Buster", "click UnityAdsHelper.GoldBlock", "click CloudScript.OnCloudDown" };

        /// <summary>
        /// Walks every step from the fresh first one and checks that the OK button appears only
        /// after the step's own action and that each success both advances the saved step and pays
        /// 5 crystals.
        /// </summary>
        [Fact]
        public void TutorialStepsAreMetByTheirActionsAndEndWithTheTimeLegendBlock()
        {
            // No prefs are written, so the tutorial begins at its first step.
            Open();
            Assert.Contains("블럭 1개를 운반하세요", Show("Tutorial.TutorialText.text"));
            // StepActions[step - 1] is the action for each step; after step 8 the saved step is 9,
            // the finished value.
            for (int step = 1; step <= 8; step++)
            {
                // Checked before the action, so the OK button shown at 129 can only come from this
                // step's action.
                Off("Tutorial.TutorialOkBtn");
                // Clouds come from step 8 on; the seed makes the tapped one pay coins, an effect that ends with the test.
                if (step == 8) { Run("wait 25"); On("CloudScript"); UnityEngine.Random.InitState(14); }
                // Each entry is split on '|' and followed by a short wait. Step 3, for example,
                // runs "type BlockSell.change_text 2", then "click BlockSell.DozenChange", then
                // "wait 0.1".
                Run((StepActions[step - 1] + "|wait 0.1").Split('|'));
                On("Tutorial.TutorialOkBtn");
                Off("Tutorial.TutorialNokBtn");
                if (step == 8) Assert.EndsWith("코인 획득", Show("CloudScript.cloud_text.text"));
                // Read before the success click, so the check after it measures only that click's
                // reward: 12 becomes 17, for example.
                int crystals = int.Parse(Show("UIScore.CristalText.text"));
                Run("click Tutorial.TutorialSuccess", "wait 0.1");
                Assert.Equal(step + 1, ObscuredPrefs.GetInt("TUTORIAL", 0));
                Assert.Equal((crystals + 5).ToString(), Show("UIScore.CristalText.text"));
            }
            // With all eight steps done, the time legend block is saved and its popup is shown.
            Assert.Equal(1, ObscuredPrefs.GetInt("LEGENDBLOCKTIME", 0));
            On("UIButton.LegendBlockPopup");
            Assert.Null(GameObject.Find("TutorialPopup"));
            Shows("Tutorial.enabled", "False", "TalkCtrl.talk_on", "True");
        }

        /// <summary>
        /// Starts partway through the tutorial on saved prefs and checks that a step stays unmet
        /// until its own goal is reached, whatever else the player does.
        /// </summary>
        [Fact]
        public void TutorialStepsWaitForTheirOwnGoalAndStayOverOnceFinished()
        {
            // Step 3 reads the coins as the long they are saved as: 399 is not enough, a sale to 599 is.
            Open(() => { ObscuredPrefs.SetInt("TUTORIAL", 3); ObscuredPrefs.SetLong("COINCOUNT", 199); ObscuredPrefs.SetInt("PINKCOUNT", 2); });
            Run("type BlockSell.change_text 1", "click BlockSell.DozenChange", "wait 0.1");
            // 199 becomes 399, so each sale at this count adds 200, and the second sale reaches
            // 599.
            Assert.Equal(399, ObscuredPrefs.GetLong("COINCOUNT", 0));
            Off("Tutorial.TutorialOkBtn");
            Run("click BlockSell.DozenChange", "wait 0.1");
            On("Tutorial.TutorialOkBtn");
            // At step 5 (a gray exchange) a booster bought counts for nothing; the exchange does.
            Open(() => { Tutorial.btn_touch = false; ObscuredPrefs.SetInt("TUTORIAL", 5); ObscuredPrefs.SetInt("CRISTALCOUNT", 3); ObscuredPrefs.SetInt("PINKCOUNT", 2); });
            Run("click UnityAdsHelper.Buster", "wait 0.1");
            Off("Tutorial.TutorialOkBtn");
            Run("click ChangeBlock.GrayChange", "wait 0.1");
            On("Tutorial.TutorialOkBtn");
            // A finished tutorial stays gone on the next start, with clouds and chatter on.
            Open(() => ObscuredPrefs.SetInt("TUTORIAL", 9));
            Assert.Null(GameObject.Find("TutorialPopup"));
            Shows("Tutorial.enabled", "False", "TalkCtrl.talk_on", "True", "ParentCloudScript.clound_on", "True");
        }

        // J23 chatter and the wandering helper.

        float X(string path) { return float.Parse(Show("ManagerCtrl.transform." + path), CultureInfo.InvariantCulture); }

        /// <summary>
        /// Follows the helper from start to finish on timed waits: one walk and turn, then two
        /// rounds of the chatter popup.
        /// </summary>
        [Fact]
        public void HelperWalksAndTurnsAndChatterSpeaksEvery15sAfterTheTutorial()
        {
            Open(() => ObscuredPrefs.SetInt("TUTORIAL", 9));
            float x = X("position.x");
            Run("wait 2");
            // The helper covers one unit in 2 s; the check holds to two decimal places.
            Assert.Equal(x + 1, X("position.x"), 2);
            Run("touch ManagerCtrl BLOCKFACTORY", "wait 2");
            // After the touch it walks back the same unit in the same 2 s, and the negative x
            // scale shows it is facing the other way.
            Assert.Equal(x, X("position.x"), 2);
            Assert.Equal(-1, X("localScale.x"));
            // The seed picks which chatter line appears, so the text checked at 184 is fixed.
            UnityEngine.Random.InitState(8);
            // Time since the start is 0.1 + 2 + 2 + 10.8 = 14.9 s, just short of 15 s; the next
            // 0.2 s crosses it.
            Run("wait 10.8");
            Off("TalkCtrl.TalkPopup");
            Run("wait 0.2");
            On("TalkCtrl.TalkPopup");
            Assert.Equal("카트를 구매하면 속도도 오르지롱", Show("TalkCtrl.TalkText.text"));
            // After the popup is closed by hand it stays shut until 26.0 s from the start, and it
            // is gone again by 26.2 s.
            Run("click TalkCtrl.TalkPopupOff", "wait 10.9");
            On("TalkCtrl.TalkPopup");
            Run("wait 0.2");
            Off("TalkCtrl.TalkPopup");
            // The next line is seen in full again.
            Run("wait 4");
            // By now 30.2 s have passed, the second 15 s mark; all three alpha values read 1, so
            // the line shows fully opaque.
            On("TalkCtrl.TalkPopup");
            Shows("TalkCtrl.TalkPopup.color.a", "1", "TalkCtrl.TalkText.color.a", "1", "TalkCtrl.PlayerImage.color.a", "1");
        }

        // J24 review.

        [Fact]
        public void PurchasesFromTheBirdOnAskForAReviewThatPaysOnce()
        {
            // RABBIT unlocks the animals bought below, and 100 of each of the four block colors
            // pays for them.
            Open(() => { ObscuredPrefs.SetInt("RABBIT", 1); foreach (var c in "GRAY NAVY RED BROWN".Split()) ObscuredPrefs.SetInt(c + "COUNT", 100); });
            Run("click GameManager.PenguinBuyBlockBtn", "wait 0.1");
            // A purchase from an animal earlier in the row does not ask for a review.
            Off("UIButton.reviewPopup");
            Run("click GameManager.BirdBuyBlockBtn", "wait 0.1");
            On("UIButton.reviewPopup");
            // Printed captures the console, where opening a URL shows up as a line with the
            // "[OpenURL] " tag.
            Assert.Equal(Store, Printed("click UIButton.ReviewOk"));
            Off("UIButton.reviewPopup");
            Assert.Equal(1, ObscuredPrefs.GetInt("REVIEW", 0));
            // The monkey purchase shows that once REVIEW is saved, later purchases do not raise
            // the popup again.
            Run("click GameManager.MonkeyBuyBlockBtn", "wait 0.1");
            Assert.Equal(1, ObscuredPrefs.GetInt("MONKEY", 0));
            Off("UIButton.reviewPopup");
            // Crystals stay at 20, so the review reward is paid a single time.
            Assert.Equal(20, ObscuredPrefs.GetInt("CRISTALCOUNT", 0));
            Shows("UIScore.CristalText.text", "20");
        }

        // J25 coupon.

        [Fact]
        public void CouponCodeGivesItsCrystals()
        {
            // The prefs start empty, so the code has never been used.
            Open();
            Run("type Coupon.coupon_text applebear", "click Coupon.CouponOK");
            On("UIButton.CounponResultPopup");
            Shows("Coupon.reward_text.text", "50", "UIScore.CristalText.text", "50");
            Assert.Equal(50, ObscuredPrefs.GetInt("CRISTALCOUNT", 0));
            // The code itself is the prefs key, and 1 marks it as used.
            Assert.Equal(1, ObscuredPrefs.GetInt("applebear", 0));
        }

        [Fact]
        public void CouponUsedUnknownOrEmptyGivesNothing()
        {
            // The code is already marked used and 7 crystals are saved, so any reward would show
            // up in the final count.
            Open(() => { ObscuredPrefs.SetInt("applebear", 1); ObscuredPrefs.SetInt("CRISTALCOUNT", 7); });
            Run("type Coupon.coupon_text applebear", "click Coupon.CouponOK");
            // A used code gets its own popup rather than the one for unknown codes.
            On("Coupon.coupon_imi_popup");
            Off("Coupon.coupon_no_popup");
            // The check is case sensitive, so a change in case makes the code unknown; an empty
            // entry is refused in the same way.
            foreach (var code in new[] { "Applebear", "" })
            {
                Run("type Coupon.coupon_text " + code, "click Coupon.CouponOK");
                On("Coupon.coupon_no_popup");
            }
            Off("UIButton.CounponResultPopup");
            Assert.Equal(7, ObscuredPrefs.GetInt("CRISTALCOUNT", 0));
        }

        // J28 share and links.

        [Fact]
        public void ShareGoesThroughThePlugInAndLinksOpenTheirPages()
        {
            // The share buttons print through the plug-in with a tag for each network, followed by
            // the store link.
            Open();
            Run("click UIButton.SharePopupOn");
            On("UIButton.SharePopup");
            foreach (var (button, start) in new[] { ("ShareAndroid", "[Share] "), ("ShareFacebook", "[Share Facebook] "), ("ShareTw", "[Share Twitter] ") })
            {
                string shared = Printed("click Share." + button);
                Assert.StartsWith(start, shared);
                Assert.EndsWith(Play + "com.EldaLin.BOG", shared);
            }
            // Each link button prints exactly one "[OpenURL] " line with its own address.
            foreach (var (button, url) in new[] { ("Share.FacebookLink", "https://www.facebook.com/eldalinpage/"), ("UIButton.HomePage", "http://cafe.naver.com/eldalin"),
                ("UIButton.ReviewGo", Play + "com.EldaLin.BOG"), ("UIButton.DoveGameUrl", Play + "com.EldaLin.DoveGame"), ("UIButton.ShurikenGameUrl", Play + "com.eldalin.ShurikenGame") })
                Assert.Equal("[OpenURL] " + url, Printed("click " + button));
        }

        // J29 settings.

        [Fact]
        public void SoundIsKeptInPlainPrefsAndFrameRateCycles()
        {
            // SOUND goes through plain PlayerPrefs, not ObscuredPrefs, and 0 starts the game
            // muted.
            Open(() => PlayerPrefs.SetInt("SOUND", 0));
            On("SoundManager.soundOff");
            Shows("SoundManager.audio_source.volume", "0", "SoundManager.main_source.volume", "0");
            Run("click UIButton.SettingPopupOn", "click SoundManager.AllPlayOn");
            On("UIButton.Setting", "SoundManager.soundOn");
            Off("SoundManager.soundOff");
            Shows("SoundManager.audio_source.volume", "1", "SoundManager.main_source.volume", "1");
            // -1 as the default tells an unsaved value apart from a saved 0.
            Assert.Equal(1, PlayerPrefs.GetInt("SOUND", -1));
            Run("click SoundManager.AllPlayOff");
            Assert.Equal(0, PlayerPrefs.GetInt("SOUND", -1));
            // Quality starts high; each click moves to the next level in the order low, middle,
            // high, so three clicks end where they began.
            Shows("UIButton.quality_text.text", "프레임 : 높음");
            foreach (var (text, fps) in new[] { ("낮음", 30), ("중간", 40), ("높음", 50) })
            {
                Run("click UIButton.GameQuality 1");
                Shows("UIButton.quality_text.text", "프레임 : " + text);
                Assert.Equal(fps, Application.targetFrameRate);
            }
            // After the cycle the saved index is 2, the one that goes with 50 fps.
            Assert.Equal(2, ObscuredPrefs.GetInt("QUALITY", -1));
        }

        [Fact]
        public void CreditsPauseTheGameAndTheStoryReplays()
        {
            // Checks that the credits stop the game clock and swap the canvases, and that closing
            // them restores both.
            Open();
            Run("click UIButton.CreditPopupOn", "wait 5");
            // timeScale is 0 while the credits are open.
            Assert.Equal(0, Time.timeScale);
            On("UIButton.CreditPopup", "UIButton.canvas2");
            Off("UIButton.canvas1", "UIButton.dove_game_popup");
            // After the credits close and 4 s pass, the cross-promotion popup is back.
            Run("click UIButton.CreditPopupOff", "wait 4");
            Assert.Equal(1, Time.timeScale);
            On("UIButton.canvas1", "UIButton.dove_game_popup");
            Off("UIButton.canvas2");
            // Run returns only the output of its last line, here the scene command.
            Assert.Equal("IntroScene", Run("click UIButton.OpeningMove", "wait 0.1", "scene"));
        }

        // J30, J31 menus.

        [Fact]
        public void EachTabShowsItsOwnPanel()
        {
            // Panels are listed in the order of their panel indexes, so AnimalUI is 0 and ChangeUI
            // is 4.
            Open();
            string[] panels = "AnimalUI BlockUI CristalUI CartUI ChangeUI".Split();
            // Each tuple gives a tab, the index of the one panel it should show and the code
            // currentButton should hold. Cart comes last, which leaves the Animal button free to
            // be checked at 316.
            foreach (var (tab, panel, code) in new[] { ("Animal", 0, 2), ("Block", 1, 0), ("Cristal", 2, 3), ("Change", 4, 0), ("Cart", 3, 1) })
            {
                Run("click UIButton." + tab + "Button", "click UIButton.UiBtnClick", "wait 0.5");
                // Exactly one panel is active, the tab's own.
                for (int i = 0; i < panels.Length; i++) Assert.Equal(i == panel, Active("UIButton." + panels[i]));
                // The Animal button's name uses "UiBtn" where the others use "UIBtn". The chosen
                // button turns grey.
                Shows("UIButton.currentButton", code.ToString(), "UIButton." + tab + (tab == "Animal" ? "UiBtn" : "UIBtn") + ".color", Color.grey.ToString());
            }
            // Once another tab is chosen, the Animal button is white again.
            Shows("UIButton.AnimalUiBtn.color", Color.white.ToString());
        }

        [Fact]
        public void BackKeyClosesCreditsThenPopupsThenAsksToExit()
        {
            // Each Escape closes the topmost thing open; only with nothing open does it ask to
            // exit.
            Open();
            Run("click UIButton.CreditPopupOn", "key Escape");
            Off("UIButton.CreditPopup");
            Assert.Equal(1, Time.timeScale);
            // Opening the coupon popup from the settings closes the settings.
            Run("click UIButton.SettingPopupOn", "click UIButton.CouponPopupOn");
            Off("UIButton.Setting");
            On("UIButton.CouponPopup");
            Run("key Escape");
            Off("UIButton.CouponPopup", "UIButton.ExitPopup");
            Run("key Escape");
            On("UIButton.ExitPopup");
            // Quitting prints "[Quit]" instead of closing the process.
            Assert.Equal("[Quit]", Printed("click UIButton.ExitBtn"));
        }

        [Fact]
        public void CrossPromotionShowsFourSecondsAfterTheFactoryOpens()
        {
            // Open waits 0.1 s, then 1 + 2.7 gives 3.8 s with the popup still off; 0.3 s more
            // gives 4.1 s.
            Open();
            Run("wait 1", "click UIButton.SettingPopupOn", "wait 2.7");
            Off("UIButton.dove_game_popup");
            Run("wait 0.3");
            On("UIButton.dove_game_popup");
            // The promotion popup replaces the open settings rather than sitting on top of them.
            Off("UIButton.Setting");
        }

        // J32 the cheat key.

        [Fact]
        public void CheatKeyFillsCoinsBlocksMileageAndCrystals()
        {
            Open();
            // The cheat writes straight to the saved prefs.
            Run("click UIButton.CheatKey2");
            Open(() => { }); // the next start shows them
            // Coins are shown with thousands separators, while blocks and crystals are shown
            // without them.
            Shows("UIScore.CoinText.text", "100,000,000,000", "UIScore.pinkBlockText.text", "1000000", "UIScore.CristalText.text", "1000000");
            // These two values have no text to check on screen, so they are read from the prefs.
            Assert.Equal(31000000, ObscuredPrefs.GetInt("GREENREDCOUNT", 0));
            Assert.Equal(1000000, ObscuredPrefs.GetInt("MILEAGE", 0));
        }
    }
}
