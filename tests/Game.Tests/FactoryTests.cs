/*
 * Checks that the ToyFactory scene shows saved progress when it opens, or its starting values when
 * nothing is saved. It also checks that the scene stays in place through a minute of frames.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Every test goes through OpenFactory, so a move to another scene during that minute fails the
    /// test.
    /// </summary>
    public class FactoryTests : GameTest
    {
        /// <summary>The factory shows these values after its Awake and Start calls, then runs a minute of frames.</summary>
        void OpenFactory(params string[] pathsAndValues)
        {
            Start("ToyFactory");
            Run("wait 0.1");
            Shows(pathsAndValues);
            // The values are checked at 0.1 s, before this minute runs, so they reflect start-up
            // and not later play.
            Run("wait 60");
            Assert.Equal("ToyFactory", Run("scene"));
        }


        [Fact]
        public void FactoryOpensWithTheSavedProgress()
        {
            Saved(() =>
            {
                ObscuredPrefs.SetLong("COINCOUNT", 1234567);
                ObscuredPrefs.SetInt("CRISTALCOUNT", 42);
                ObscuredPrefs.SetInt("PINKCOUNT", 17);
                ObscuredPrefs.SetInt("GRAYBROWNCOUNT", 3);
                ObscuredPrefs.SetInt("PIG", 1);
                ObscuredPrefs.SetInt("PIGLV", 3);
                ObscuredPrefs.SetInt("RABBIT", 1);
                ObscuredPrefs.SetInt("CART", 3);
            });
            // PIGLV 3 shows as level 4, and RABBIT with no saved level shows 1. Coins saved as a
            // long are shown with grouped digits as 1,234,567.
            OpenFactory("UIScore.CoinText.text", "1,234,567", "UIScore.CristalText.text", "42", "UIScore.pinkBlockText.text", "17",
                "UIScore.GrayBrownText.text", "3", "UIScore.navyBlockText.text", "0",
                "GameManager.Pig.activeSelf", "True", "GameManager.PigUnLockDownPanel.gameObject.activeSelf", "True",
                "GameManager.PigLockDownPanel.0.gameObject.activeSelf", "False", "GameManager.Rabbit.activeSelf", "True",
                "GameManager.Penguin.activeSelf", "False", "UIButton.PigLevel.text", "4", "UIButton.RabbitLevel.text", "1",
                "PlayerCtrl.greenOriginalSpeed.text", "16.8m/s");
        }

        [Fact]
        public void FreshFactoryStartsFromNothing()
        {
            // With no saved keys, coins and pink read 0, the pig is locked, and Green starts at
            // 16.6 m/s.
            OpenFactory("UIScore.CoinText.text", "0", "UIScore.pinkBlockText.text", "0", "GameManager.Pig.activeSelf", "False",
                "GameManager.PigLockDownPanel.0.gameObject.activeSelf", "True", "UIButton.PigLevel.text", "1",
                "PlayerCtrl.greenOriginalSpeed.text", "16.6m/s");
        }
    }
}
