/*
 * Checks the scenes before the factory: the title goes to the intro on a first run and to loading
 * once INTRO is saved. The comic's pages turn both ways, and its end saves INTRO and moves on, to
 * loading the first time and straight to the factory on a replay. Loading fills its bar and then
 * waits for a tap.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

namespace Game.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void FirstRunGoesFromTheTitleToTheIntro()
        {
            Start("TitleScene");
            // The title still shows after 1 s and has given way to the intro by 14 s.
            Assert.Equal("TitleScene", Run("wait 1", "scene"));
            Assert.Equal("IntroScene", Run("wait 13", "scene"));
        }

        [Fact]
        public void TitleGoesToLoadingOnceTheIntroWasSeen()
        {
            Saved(() => ObscuredPrefs.SetInt("INTRO", 1));
            Start("TitleScene");
            // With INTRO saved, the title goes to loading instead.
            Assert.Equal("LoadingScene", Run("wait 14", "scene"));
        }

        [Fact]
        public void ComicPagesTurnBothWays()
        {
            Start("IntroScene");
            Run("click Catoon.Next");
            Assert.Equal("False", Show("Catoon.catoon1.activeSelf"));
            Assert.Equal("True", Show("Catoon.catoon2.activeSelf"));
            Assert.Equal("True", Show("Catoon.pBtn.activeSelf"));
            Run("click Catoon.Next");
            Assert.Equal("True", Show("Catoon.catoon3.activeSelf"));
            // Two steps back reach page 1, where the previous button is hidden.
            Run("click Catoon.Previous", "click Catoon.Previous");
            Assert.Equal("True", Show("Catoon.catoon1.activeSelf"));
            Assert.Equal("False", Show("Catoon.catoon2.activeSelf"));
            Assert.Equal("False", Show("Catoon.pBtn.activeSelf"));
        }

        [Fact]
        public void ComicEndSavesTheIntroAndGoesToLoading()
        {
            Start("IntroScene");
            // The third Next is past the last page, which ends the comic.
            Run("click Catoon.Next", "click Catoon.Next", "click Catoon.Next", "wait 0.1");
            Assert.Equal("LoadingScene", Run("scene"));
            Assert.Equal(1, ObscuredPrefs.GetInt("INTRO", 0));
        }

        [Fact]
        public void ComicReplayGoesStraightToTheFactory()
        {
            Saved(() => ObscuredPrefs.SetInt("INTRO", 1));
            Start("IntroScene");
            Run("click Catoon.Next", "click Catoon.Next", "click Catoon.Next", "wait 0.1");
            // Here INTRO was already saved, so the comic skips loading.
            Assert.Equal("ToyFactory", Run("scene"));
        }

        [Fact]
        public void LoadingFillsTheBarAndWaitsForATap()
        {
            Start("LoadingScene");
            Run("wait 1");
            Assert.Equal("1", Show("LoadingScene.lodingBar.fillAmount"));
            Assert.Equal("True", Show("LoadingScene.LoadingText.gameObject.activeSelf"));
            // After 6 s the bar is full, but the scene does not move on without a tap.
            Assert.Equal("LoadingScene", Run("wait 5", "scene"));
            Assert.Equal("ToyFactory", Run("tap", "wait 0.1", "scene"));
        }
    }
}
