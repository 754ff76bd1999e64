/*
 * These tests drive the game through the host: they seed saved values with ObscuredPrefs, open the
 * ToyFactory scene, send click, touch and wait commands, and then read back saved counts,
 * displayed texts and whether objects are active. Chain is the shared table behind the buying,
 * levelling, evolving and legend-block checks; its columns give both the expected prices and the
 * names of keys, buttons and counters. Refused and Ignored split failed actions into two kinds:
 * those that must raise a popup and those that must show nothing. Both kinds also check that the
 * saved value stays unchanged. The legend bonuses are static fields, so OpenWithAnimals clears
 * them before each scene opens.
 */
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Buying, levelling and evolving the sixteen animals, their legend blocks and the ending (jobs J7 to J10).</summary>
    public class AnimalTests : GameTest
    {
        /// <summary>In chain order: animal, component, colour, UIScore counter, level-up price at level index 8 and 0,
        /// first evolution's coins, blocks and crystals, legend bonus.</summary>
        static readonly string[][] Chain = new[]
        {
            "Pig CPigState PINK pinkBlockText 180 100 1000 10 0 legend_block_speed=1.1",
            "Rabbit CRabiitState GRAY grayBlockText 1800 200 11000 20 5 legend_block_speed=1.3",
            "Penguin CPenguinState NAVY navyBlockText 2250 250 13750 30 10 legend_block_count=1",
            "Bird CBirdState RED redBlockText 2700 300 16500 40 10 legend_block_speed=2",
            "Monkey CMonkey BROWN brownBlockText 3600 400 22000 50 10 legend_block_persent=4",
            "Snake CSnakeState GREEN greenBlockText 4500 500 27500 60 10 legend_block_count=1",
            "Giraffe CGiraffeState YELLOW yellowBlockText 5400 600 33000 70 10 legend_block_speed=1.1",
            "Hippo CHippo BLUE BlueBlockText 6300 700 38500 80 10 -",
            "Elephant CElephantState PURPLE PurpleText 8100 900 50000 90 10 legend_block_speed=1.3",
            "Panda CPandaState WHITE WhiteText 9900 1100 60000 100 10 legend_block_cooltime=1",
            "Cheetha CheethaCtrl BROWNYELLOW BrownYellowText 90000 10000 100000 200 20 legend_block_speed=2.5",
            "Octopus OctopusCtrl REDORANGE RedOrangeText 180000 20000 200000 300 30 legend_block_speed=1.5",
            "Duck DuckCtrl WHITEYELLOW WhiteYellowText 360000 40000 400000 400 40 speedUp=1.2",
            "Mouse MouseCtrl PINKGRAY PinkGrayText 720000 80000 800000 500 50 legend_block_speed=1.5",
            "Firefly FireflyCtrl GREENRED GreenRedText 1440000 160000 1600000 600 60 legend_block_speed=1.2",
            "Cow CowCtrl GRAYBROWN GrayBrownText 2880000 320000 3200000 700 70 legend_block_persent=10",
        }.Select(row => row.Split(' ')).ToArray();

        /// <summary>
        /// These are the crystal prices of the first ten animals, pig to panda, in chain order.
        /// Buying all ten spends 10+30+…+200 = 1010, so the 5000 crystals in BuyInChainOrder end at
        /// 3990.
        /// </summary>
        static readonly int[] CristalPrices = { 10, 30, 50, 70, 90, 110, 130, 150, 170, 200 };
        /// <summary>
        /// Kept folds these colour counts, together with the coins, into one snapshot string that a
        /// refused action must leave unchanged.
        /// </summary>
        static readonly string[] Balances = { "PINK", "GRAY", "GREENRED", "GRAYBROWN", "CRISTAL" };

        static int Int(string key) { return ObscuredPrefs.GetInt(key, 0); }
        static long Coins() { return ObscuredPrefs.GetLong("COINCOUNT", 0); }
        /// <summary>
        /// For the first state of ShortBuysLevelUpsAndEvolutionsAreRefusedAndTakeNothing this gives
        /// "50000:4,100,100000,81919,4". A key that is absent reads as 0.
        /// </summary>
        static string Kept() { return Coins() + ":" + string.Join(",", Balances.Select(c => Int(c + "COUNT"))); }
        /// <summary>
        /// The displayed text is parsed with the invariant culture and compared within 0.001, so
        /// float products such as 0.9 x 1.2 pass as 1.08.
        /// </summary>
        void Near(double expected, string path) { Assert.Equal(expected, double.Parse(Show(path), CultureInfo.InvariantCulture), 0.001); }

        static bool On(string path)
        {
            var o = Shell.Resolve(path);
            // This reads activeSelf, not activeInHierarchy, so an object under an inactive parent
            // still counts as on.
            return o is GameObject go ? go.activeSelf : ((Component)o).gameObject.activeSelf;
        }

        /// <summary>Puts a popup away, as its own fade does.</summary>
        static void Hide(string path) { ((Component)Shell.Resolve(path)).gameObject.SetActive(false); }

        /// <summary>
        /// The expected value goes through an invariant conversion, so an int 4 expects "4" and a
        /// counter of 100000 expects "100000" with no group separators.
        /// </summary>
        void Is(object expected, string path) { Assert.Equal(System.Convert.ToString(expected, CultureInfo.InvariantCulture), Show(path)); }

        /// <summary>
        /// Both the saved count and the UIScore counter's text must match, so a price taken from
        /// the store but not shown on screen (or the reverse) fails here.
        /// </summary>
        void Has(int count, string key, string counter)
        {
            Assert.Equal(count, Int(key));
            Is(count, "UIScore." + counter + ".text");
        }

        /// <summary>
        /// With the default coins of -1 nothing is seeded and the scene opens on the values saved
        /// before, which the ending check relies on. Otherwise the given pairs are written first
        /// and COINCOUNT last.
        /// </summary>
        void Open(long coins = -1, params (string key, int value)[] values)
        {
            if (coins >= 0) Saved(() =>
            {
                foreach (var (key, value) in values) ObscuredPrefs.SetInt(key, value);
                ObscuredPrefs.SetLong("COINCOUNT", coins);
            });
            Start("ToyFactory");
            Run("wait 0.1");
        }

        /// <summary>Every animal owned, 100,000 blocks of each colour, 10,000 crystals, no legend bonus yet.</summary>
        void OpenWithAnimals(int level, int evolveLevel, long coins, params (string key, int value)[] more)
        {
            // This runs first because the bonuses are statics that outlive an earlier test in the
            // same process.
            ClearLegendBonuses();
            // Each row gives four pairs, e.g. ("PIG", 1), ("PIGLV", level), ("PIGEVOLVELV",
            // evolveLevel), ("PINKCOUNT", 100000). CRISTALCOUNT is appended after the extra pairs,
            // so it is written after anything in more.
            Open(coins, Chain.SelectMany(a => new[] { (a[0].ToUpper(), 1), (a[0].ToUpper() + "LV", level), (a[0].ToUpper() + "EVOLVELV", evolveLevel),
                (a[2] + "COUNT", 100000) }).Concat(more).Append(("CRISTALCOUNT", 10000)).ToArray());
        }

        /// <summary>Buys the animals in chain order with blocks, or pig to panda with crystals; the lock refuses the next one.</summary>
        void BuyInChainOrder(bool cristal)
        {
            // Crystals can buy only the first ten animals, pig to panda, while blocks can buy all
            // sixteen.
            int count = cristal ? CristalPrices.Length : Chain.Length, cristals = 5000;
            Open(0, Chain.Select(a => (a[2] + "COUNT", 200000)).Append(("CRISTALCOUNT", cristals)).ToArray());
            // left mirrors the saved balance of each colour, starting from the 200000 seeded for
            // each.
            var left = Chain.ToDictionary(a => a[2], a => 200000);
            // The buttons of row 11 are named with Octoput rather than the chain's name.
            string Button(int i) => "GameManager." + (i == 11 ? "Octoput" : Chain[i][0]) + (cristal ? "BuyCristalBtn" : "BuyBlockBtn");
            for (int i = 0; i < count; i++)
            {
                // The mouse's object is addressed as Mouse.1, while every other animal's object
                // goes by its plain name.
                string name = Chain[i][0], go = "GameManager." + (name == "Mouse" ? "Mouse.1" : name);
                // Before each buy, the next animal's button must raise the lock popup and leave
                // its owned flag at 0. This check is skipped for the last animal in the run.
                if (i + 1 < count) Refused(Button(i + 1), "GameManager.AnimalLockPopup", Chain[i + 1][0].ToUpper(), 0);
                Assert.False(On(go));
                Run("click " + Button(i));
                if (cristal) cristals -= CristalPrices[i];
                else foreach (var colour in new[] { Chain[i == 0 ? 0 : i - 1][2], Chain[i][2] }.Distinct()) left[colour] -= i == 0 ? 1 : 5 << (i - 1);
                Assert.Equal(1, Int(name.ToUpper()));
                Assert.True(On(go), name);
                Assert.True(On("GameManager." + name + "UnLockDownPanel"));
                Assert.False(On("GameManager." + name + "LockDownPanel.0"));
                // After each buy, the next animal's rock is inactive. For i = 14 that rock is
                // Cowy, and there is no check after the cow.
                if (i < 15) Assert.False(On("GameManager." + (i == 14 ? "Cowy" : Chain[i + 1][0]) + "Rock.0"));
                // The review popup is expected from the fourth purchase, the bird (i = 3),
                // onwards.
                Assert.Equal(i >= 3, On("UIButton.reviewPopup"));
                // Every colour is checked after each buy, not only the one spent, so a charge to
                // the wrong colour is caught.
                foreach (var a in Chain) Has(left[a[2]], a[2] + "COUNT", a[3]);
                Has(cristals, "CRISTALCOUNT", "CristalText");
            }
        }

        [Fact]
        public void EveryAnimalIsBoughtWithBlocksInChainOrder() { BuyInChainOrder(false); }

        [Fact]
        public void PigToPandaAreBoughtWithCristalsInChainOrder() { BuyInChainOrder(true); }

        [Fact]
        public void EveryAnimalLevelsUpToTheLastLevelAndEvolves()
        {
            long coins = 100000000;
            int cristals = 10000;
            // At level index 8, a single level-up reaches the last level, which the Level text
            // shows as 10.
            OpenWithAnimals(8, 0, coins);
            foreach (var a in Chain)
            {
                string ui = "UIButton." + a[0], key = a[0].ToUpper();
                Run("click " + ui + "LevelUp");
                // Column 4 is the price at level index 8; the pig's 180 leaves 99,999,820 coins.
                coins -= int.Parse(a[4]);
                Is(10, ui + "Level.text");
                Is(1, ui + "LevelBar.fillAmount");
                Assert.True(On(ui + "FullLevelUp"));
                Assert.True(On(ui + "Evolve"), a[0]);
                Is(coins.ToString("n0"), "UIScore.CoinText.text");
                // A further level-up at the last level must do nothing: no popup opens and the
                // saved LV stays at index 9.
                Ignored("UIButton." + a[0] + "LevelUp", key + "LV", 9);

                Run("click UIButton.Evolve" + a[0]);
                // An evolution costs column 6 in coins, column 7 in the animal's own blocks and
                // column 8 in crystals. For example, the rabbit takes 11000 coins, 20 gray and 5
                // crystals.
                coins -= int.Parse(a[6]);
                cristals -= int.Parse(a[8]);
                Assert.Equal(1, Int(key + "EVOLVELV"));
                // Evolving resets the level index to 0, so the Level text shows 1 again.
                Assert.Equal(0, Int(key + "LV"));
                Assert.Equal(coins, Coins());
                Has(100000 - int.Parse(a[7]), a[2] + "COUNT", a[3]);
                Has(cristals, "CRISTALCOUNT", "CristalText");
                Is(1, ui + "Level.text");
                // After an evolution the price at level index 0 doubles: the pig's 100 is expected
                // as "200".
                Is((int.Parse(a[5]) * 2).ToString("n0"), ui + "Coin.text");
                Assert.False(On(ui + "Evolve"));
                Assert.True(On(a[1] + "." + a[0] + "Grade.1"), a[0]);
                Assert.False(On(a[1] + "." + a[0] + "Grade.0"));
            }
            Run("wait 2");
            Assert.True(On("UIButton.EvolvePopup"));
        }

        /// <summary>
        /// The popup is hidden first, so its being active afterwards proves this click raised it.
        /// </summary>
        void Refused(string click, string popup, string key, int value)
        {
            Hide(popup);
            Run("click " + click);
            Assert.True(On(popup), click);
            Assert.Equal(value, Int(key));
        }

        /// <summary>
        /// All three popups are hidden first, and none of them may come back after the click.
        /// </summary>
        void Ignored(string click, string key, int value)
        {
            var popups = new[] { "UIButton.CoinPopup", "UIButton.MaterialPopup", "UIButton.LevelPopup" };
            foreach (var popup in popups) Hide(popup);
            Run("click " + click);
            Assert.DoesNotContain(popups, On);
            Assert.Equal(value, Int(key));
        }

        [Fact]
        public void ShortBuysLevelUpsAndEvolutionsAreRefusedAndTakeNothing()
        {
            // The pig is at its last level and the snake has had three evolutions. The cow has 1
            // gray-brown block fewer than its 81920.
            Open(50000, ("PIG", 1), ("PIGLV", 9), ("PINKCOUNT", 4), ("RABBIT", 1), ("RABBITLV", 9), ("GRAYCOUNT", 100), ("CRISTALCOUNT", 4),
                ("FIREFLY", 1), ("GREENREDCOUNT", 100000), ("GRAYBROWNCOUNT", 81919), ("COW", 1), ("SNAKE", 1), ("SNAKELV", 9), ("SNAKEEVOLVELV", 3));
            string kept = Kept();
            // Buying: the rabbit with 4 of 5 pink or 4 of 30 crystals, the cow with 81,919 of 81,920 gray-brown.
            Refused("GameManager.RabbitBuyBlockBtn", "UIButton.MaterialPopup", "PINKCOUNT", 4);
            Refused("GameManager.RabbitBuyCristalBtn", "UIButton.MaterialPopup", "CRISTALCOUNT", 4);
            Refused("GameManager.CowBuyBlockBtn", "UIButton.MaterialPopup", "GRAYBROWNCOUNT", 81919);
            // Too few coins for the cow's level 2 (320,000); the pig at its last level is ignored.
            Refused("UIButton.CowLevelUp", "UIButton.CoinPopup", "COWLV", 0);
            Ignored("UIButton.PigLevelUp", "PIGLV", 9);
            // Evolving: the pig lacks pink blocks, the rabbit crystals; the snake's third evolution was its last.
            Refused("UIButton.EvolvePig", "UIButton.MaterialPopup", "PIGEVOLVELV", 0);
            Refused("UIButton.EvolveRabbit", "UIButton.MaterialPopup", "RABBITEVOLVELV", 0);
            Ignored("UIButton.EvolveSnake", "SNAKEEVOLVELV", 3);
            Assert.Equal(kept, Kept());

            // The rabbit lacks coins (11,000), the pig its last level.
            Open(2000, ("PIGLV", 8), ("PINKCOUNT", 100), ("CRISTALCOUNT", 100));
            kept = Kept();
            Refused("UIButton.EvolveRabbit", "UIButton.MaterialPopup", "RABBITEVOLVELV", 0);
            Refused("UIButton.EvolvePig", "UIButton.MaterialPopup", "PIGEVOLVELV", 0);
            Assert.Equal(kept, Kept());
            // Unlike the plain UIScore counters checked in Has, the coin text is shown with a
            // group separator.
            Is("2,000", "UIScore.CoinText.text");
        }

        /// <summary>The legend bonuses are statics that the game never lowers; a new process starts without them.</summary>
        static void ClearLegendBonuses()
        {
            // Speed factors go back to 1 and counts, percentages and cool times to 0, so a bonus
            // earned in one test cannot inflate another's numbers.
            CPigState.legend_block_speed = 1f; CRabiitState.legend_block_speed = 1f; CPenguinState.legend_block_count = 0;
            CBirdState.legend_block_speed = 1f; CMonkey.legend_block_persent = 0; CSnakeState.legend_block_count = 0;
            CGiraffeState.legend_block_speed = 1f; CElephantState.legend_block_speed = 1f; CPandaState.legend_block_cooltime = 0;
            CPandaState.legend_block_count = 0; CheethaCtrl.legend_block_speed = 1f; OctopusCtrl.legend_block_speed = 1f;
            DuckCtrl.speedUp = 1f; MouseCtrl.legend_block_speed = 1f; FireflyCtrl.legend_block_speed = 1f; CowCtrl.legend_block_persent = 0;
        }

        bool EndingEnabled() { return ((UnityEngine.UI.Button)Shell.Resolve("LegendBlockManager.EndingBtn")).enabled; }

        [Fact]
        public void LegendBlocksComeWithTheLastLevelAfterTheThirdEvolutionAndTheEndingPlaysOnce()
        {
            // The six non-animal legend blocks are already owned and every animal has had three
            // evolutions, so each click at level index 8 earns that animal's legend block.
            OpenWithAnimals(8, 3, 1000000000, new[] { "CLOUD", "TV", "DOUBLE", "TIME", "RAINBOW", "CRISTAL" }.Select(k => ("LEGENDBLOCK" + k, 1)).ToArray());
            Assert.False(EndingEnabled());
            for (int i = 0; i < Chain.Length; i++)
            {
                var a = Chain[i];
                Run("click UIButton." + a[0] + "LevelUp");
                Assert.Equal(1, Int("LEGENDBLOCK" + a[0].ToUpper()));
                Assert.True(On("LegendBlockManager.LegendBlock" + a[0]), a[0]);
                Assert.True(On("UIButton.LegendBlockPopup"));
                // A column like legend_block_speed=1.1 expects "1.1" at
                // CPigState.legend_block_speed; the hippo's "-" has no static to check.
                if (a[9] != "-") Is(a[9].Split('=')[1], a[1] + "." + a[9].Split('=')[0]);
                // The ending counts the pig to the panda (and the six other legend blocks), not the cheetah to the cow.
                Assert.Equal(i >= 9 ? 1 : 0, Int("ENDING"));
            }
            // The hippo's bonus: its stone cracks in two taps instead of three.
            Run("click CHippo.StoneBlockRemove");
            Is(2, "CHippo.count");
            // The duck's: it walks at 0.9 x 1.2.
            Run("touch DuckCtrl TOYFACTORY");
            Near(1.08, "DuckCtrl._rigidbody.velocity.x");
            Assert.Equal("EndingScene", Run("wait 0.1", "scene"));

            // Open() seeds nothing, so the scene reopens on the saved ENDING of 1 and must stay in
            // ToyFactory, with the ending button now enabled.
            Open();
            Assert.Equal("ToyFactory", Run("wait 0.5", "scene"));
            Assert.True(EndingEnabled());
            Assert.False(On("LegendBlockManager.EndingLock"));
            Assert.Equal("EndingScene", Run("click LegendBlockManager.EndingSceneMove", "wait 0.1", "scene"));
        }

        [Fact]
        public void ElephantWalksFasterWithItsOwnLegendBlockOnly()
        {
            // Its own legend block, earned at the last level: (1.045 + 0.15) x 1.3.
            OpenWithAnimals(8, 3, 1000000);
            Run("click UIButton.ElephantLevelUp");
            // 1.045 + 0.15 = 1.195, and 1.195 x 1.3 = 1.5535.
            Near(1.5535, "CElephantState.ani.speed");
            // The pig's legend block alone leaves it at (1.04 + 0.15).
            OpenWithAnimals(8, 3, 1000000, ("LEGENDBLOCKELEPHANT", 0), ("LEGENDBLOCKPIG", 1));
            // The elephant's own factor is still 1 here, because ClearLegendBonuses reset it and
            // its legend block is seeded as 0.
            Near(1.19, "CElephantState.ani.speed");
        }

        [Fact]
        public void PandaDropsMoreBlocksSoonerWithItsLegendBlock()
        {
            OpenWithAnimals(8, 3, 1000000);
            Run("click UIButton.PandaLevelUp");
            // Level 10 after three evolutions: 9.1 - 1.5 - 1 s between batches, 2 + 3 + 1 blocks a batch.
            Near(6.6, "CPandaState.cooltime");
            Is(6, "CPandaState.blockCount");
            // The first batch, timed at level 9 (7.7 s), drops the new count.
            Assert.Equal(6, Delivered(((CPandaState)Shell.Find("CPandaState")).blocks, 8.5f).Count);
        }
    }
}
