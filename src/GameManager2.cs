/*
 * Runs an upgrade and crafting screen whose state lives entirely in ObscuredPrefs: mileage, five
 * toy counts, three helper levels with their prices, the AUTOSPEED value, the BLOCKPLUSPRICE level
 * and the SUNPRICE count. Start loads every stored value into its label, activates helpers already
 * bought, applies the block price level through BlockUpdate and then starts a polling coroutine.
 * Each crafting method spends 50 of two block colours for one toy. ChangeToy trades toys for
 * mileage. The three upgrade methods spend mileage. Every purchase reads prefs first, writes the
 * new values, calls Save and only then refreshes labels.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager2 : MonoBehaviour
{
    /// <summary>
    /// Used only for its blockPopup, which the crafting methods re-show when blocks run short;
    /// price upgrades go through BS instead.
    /// </summary>
    public BlockSell bs;
    /// <summary>
    /// Mirrors BLOCKPLUSPRICE; each level is displayed as 10 percent extra, so level 3 reads as
    /// 30%.
    /// </summary>
    public ObscuredInt blockPrice = 0;

    public UIScore us;
    public UIButton ub;
    public PlayerCtrl pc;
    public Text toy1Text;
    public Text toy2Text;
    public Text toy3Text;
    public Text toy4Text;
    public Text toy5Text;
    public Text mileageText;
    public Text yellowText;
    public Text yellowPriceCountText;
    public Text autoSpeedText;
    public GameObject yellowPlayer;
    public Text blueText;
    public Text bluePriceCountText;
    public Text blockPriceText;
    public GameObject bluePlayer;
    public Text blackText;
    public Text blackPriceCountText;
    public Text blockCountText;
    public GameObject blackPlayer;

    /// <summary>
    /// Mirrors SUNPRICE, which starts at 100; the label shows only the part above 100, and each
    /// black level adds 10.
    /// </summary>
    public ObscuredInt sun_block_count = 100;

    public BlockSell BS;

    /// <summary>
    /// Polled by BlockSellUpdate; while a flag is true its crafting method is retried on every
    /// tick.
    /// </summary>
    bool toy1True = false;
    bool toy2True = false;
    bool toy3True = false;
    bool toy4True = false;
    bool toy5True = false;


    /// <summary>
    /// Loops without end. It waits 0.14 s and then calls the crafting method for each flag that is
    /// set, so a held flag crafts about seven times a second. Each flag is handled independently. A
    /// flag with too few blocks re-shows the shortage popup on every tick.
    /// </summary>
    private IEnumerator BlockSellUpdate()
    {
        while(true)
        {
            yield return new WaitForSeconds(0.14f);
            if(toy1True)
            {
                Toy1Btn();
            }
            if (toy2True)
            {
                Toy2Btn();
            }
            if (toy3True)
            {
                Toy3Btn();
            }
            if (toy4True)
            {
                Toy4Btn();
            }
            if (toy5True)
            {
                Toy5Btn();
            }
        }
    }

    /// <summary>
    /// Each True/False pair only sets or clears a flag; no crafting happens here, and the first
    /// attempt comes on the next coroutine tick, up to 0.14 s later.
    /// </summary>
    public void Toy1True()///누름
    { toy1True = true; }
    public void Toy1False()
    { toy1True = false; }
    public void Toy2True()///누름
    { toy2True = true; }
    public void Toy2False()
    { toy2True = false; }
    public void Toy3True()///누름
    { toy3True = true; }
    public void Toy3False()
    { toy3True = false; }
    public void Toy4True()///누름
    { toy4True = true; }
    public void Toy4False()
    { toy4True = false; }
    public void Toy5True()///누름
    { toy5True = true; }
    public void Toy5False()
    { toy5True = false; }
        
    /// <summary>
    /// Only reads stored values and shows them. Nothing is saved here.
    /// </summary>
    void Start()
    {
        ObscuredInt toy = ObscuredPrefs.GetInt("TOY1", 0);
        toy1Text.text = "보유 : " + toy;
        toy = ObscuredPrefs.GetInt("TOY2", 0);
        toy2Text.text = "보유 : " + toy;
        toy = ObscuredPrefs.GetInt("TOY3", 0);
        toy3Text.text = "보유 : " + toy;
        toy = ObscuredPrefs.GetInt("TOY4", 0);
        toy4Text.text = "보유 : " + toy;
        toy = ObscuredPrefs.GetInt("TOY5", 0);
        toy5Text.text = "보유 : " + toy;

        int mileage = ObscuredPrefs.GetInt("MILEAGE", 0);
        mileageText.text = mileage.ToString();

        ObscuredInt yellowPlayerCount = ObscuredPrefs.GetInt("YELLOWPLAYER", 0);
        // A stored count of 0 means the helper was never bought; any other value shows the
        // level-up label and activates the helper object.
        if(yellowPlayerCount == 0)
        {
            yellowText.text = "부르기";
        }
        else
        {
            yellowText.text = "레벨업";
            yellowPlayer.SetActive(true);
        }

        // Defaults of 1, 3 and 5 for the yellow, blue and black prices match the first-purchase
        // costs used by the upgrade methods.
        ObscuredInt yellowPlayerPriceCount = ObscuredPrefs.GetInt("YELLOWPLAYERPRICE", 1);
        yellowPriceCountText.text = yellowPlayerPriceCount.ToString();

        float autoSpeed = ObscuredPrefs.GetFloat("AUTOSPEED", 0.25f);
        // Stored as a fraction; the default 0.25 shows as 25, and "N0" rounds, so 0.28 shows as
        // 28.
        autoSpeedText.text = "(속도 : " + (autoSpeed * 100).ToString("N0") + "%)"; 
        // YellowUpgrade makes the same call after changing AUTOSPEED; here it runs once at load.
        pc.AutoSpeedUpgrade();


        ObscuredInt bluePlayerCount = ObscuredPrefs.GetInt("BLUEPLAYER", 0);
        if (bluePlayerCount == 0)
        {
            blueText.text = "부르기";
        }
        else
        {
            blueText.text = "레벨업";
            bluePlayer.SetActive(true);
        }

        ObscuredInt bluePlayerPriceCount = ObscuredPrefs.GetInt("BLUEPLAYERPRICE", 3);
        bluePriceCountText.text = bluePlayerPriceCount.ToString();

       

        blockPrice = ObscuredPrefs.GetInt("BLOCKPLUSPRICE", 0);
        blockPriceText.text = "(추가 가격 : " + (blockPrice * 10).ToString() + "%)";

        // Must come after blockPrice is loaded from BLOCKPLUSPRICE just above.
        BlockUpdate();



        ObscuredInt blackPlayerCount = ObscuredPrefs.GetInt("BLACKPLAYER", 0);
        if (blackPlayerCount == 0)
        {
            blackText.text = "부르기";
        }
        else
        {
            blackText.text = "레벨업";
            blackPlayer.SetActive(true);
        }

        ObscuredInt blackPlayerPriceCount = ObscuredPrefs.GetInt("BLACKPLAYERPRICE", 5);
        blackPriceCountText.text = blackPlayerPriceCount.ToString();

        sun_block_count = ObscuredPrefs.GetInt("SUNPRICE", 100);
        // A stored value of 130 shows as 30 extra blocks.
        blockCountText.text = "(추가 개수 : " + (sun_block_count - 100).ToString("N0") + "개)";


        // Started last, so crafting can only begin after every label has been filled in.
        StartCoroutine(BlockSellUpdate());
    }
    /// <summary>
    /// Reapplies the current price level to all sixteen block colours; call after any change to
    /// BLOCKPLUSPRICE.
    /// </summary>
    private void BlockUpdate()
    {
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
    }

    /// <summary>
    /// Buying the blue helper costs a fixed 3 mileage, whatever price is stored. That first
    /// purchase sets BLUEPLAYER to 1, the next price to 4 and BLOCKPLUSPRICE to exactly 1. Each
    /// later level costs the stored price and then raises that price and the block price level by
    /// one. Every path that succeeds saves, updates labels, plays the particle and reapplies block
    /// prices. Too little mileage only shows the shortage popup.
    /// </summary>
    public void BlueUpgrade()
    {
        ObscuredInt mileage = ObscuredPrefs.GetInt("MILEAGE", 0);

        ObscuredInt bluePlayerCount = ObscuredPrefs.GetInt("BLUEPLAYER", 0);
        ObscuredInt bluePlayerPriceCount = ObscuredPrefs.GetInt("BLUEPLAYERPRICE", 3);
        // Reloaded so a level-up increments the stored level rather than a stale field value.
        blockPrice = ObscuredPrefs.GetInt("BLOCKPLUSPRICE", 0);

        if (bluePlayerCount == 0)
        {
            if (mileage >= 3)
            {
                mileage -= 3;
                ObscuredPrefs.SetInt("MILEAGE", mileage);
                ObscuredPrefs.SetInt("BLUEPLAYER", 1);
                bluePlayer.SetActive(true);

                ObscuredPrefs.SetInt("BLUEPLAYERPRICE", 4);
                ObscuredPrefs.SetInt("BLOCKPLUSPRICE", 1);
                blockPriceText.text = "(추가 가격 : " + (1*10).ToString() + "%)";
                // Saved before the labels are refreshed, so the read-back below returns the values
                // just written.
                ObscuredPrefs.Save();

                blueText.text = "레벨업";
                mileageText.text = mileage.ToString();
                bluePlayerPriceCount  = ObscuredPrefs.GetInt("BLUEPLAYERPRICE", 1);
                bluePriceCountText.text = bluePlayerPriceCount.ToString();

                ub.LevelUpParticleOn(blueText.gameObject.transform, 0.78f);
                blockPrice = ObscuredPrefs.GetInt("BLOCKPLUSPRICE", 1);
                // Runs only after the new level is saved and blockPrice reloaded, as BlockUpdate's
                // summary requires.
                BlockUpdate();
            }
            else
            {
                //자재가 부족합니다.
                ub.MaterialShortagePopup();
            }
        }
        else if (mileage >= bluePlayerPriceCount)
        {
            // Example: mileage 10 and price 4 give mileage 6, price 5 and a block price level that
            // goes from 1 to 2, shown as 20%.
            mileage -= bluePlayerPriceCount;
            ObscuredPrefs.SetInt("MILEAGE", mileage);
            bluePlayerPriceCount++;
            blockPrice += 1;
            blockPriceText.text = "(추가 가격 : " + (blockPrice * 10).ToString() + "%)";
            ObscuredPrefs.SetInt("BLOCKPLUSPRICE", blockPrice);
            ObscuredPrefs.SetInt("BLUEPLAYERPRICE", bluePlayerPriceCount);
            ObscuredPrefs.Save();

            bluePriceCountText.text = bluePlayerPriceCount.ToString();
            mileageText.text = mileage.ToString();

            ub.LevelUpParticleOn(blueText.gameObject.transform, 0.78f);
            blockPrice = ObscuredPrefs.GetInt("BLOCKPLUSPRICE", 1);
            BlockUpdate();
        }
        else
        {
            //자재가 부족합니다.
            ub.MaterialShortagePopup();
        }
       
    }

    /// <summary>
    /// The first yellow purchase costs 1 mileage, sets the next price to 2 and AUTOSPEED to 0.25.
    /// Each later level costs the stored price, raises it by one and adds 0.03 to AUTOSPEED. Every
    /// change to AUTOSPEED is followed by pc.AutoSpeedUpgrade.
    /// </summary>
    public void YellowUpgrade()
    {
        ObscuredInt mileage = ObscuredPrefs.GetInt("MILEAGE", 0);

        ObscuredInt yellowPlayerCount = ObscuredPrefs.GetInt("YELLOWPLAYER", 0);
        ObscuredInt yellowPlayerPriceCount = ObscuredPrefs.GetInt("YELLOWPLAYERPRICE", 1);
        float autoSpeed = ObscuredPrefs.GetFloat("AUTOSPEED", 0.25f);

        if (yellowPlayerCount == 0)
        {
            if (mileage >= 1)
            {
                mileage -= 1;
                ObscuredPrefs.SetInt("MILEAGE", mileage);
                ObscuredPrefs.SetInt("YELLOWPLAYER", 1);
                yellowPlayer.SetActive(true);

                ObscuredPrefs.SetInt("YELLOWPLAYERPRICE", 2);
                ObscuredPrefs.SetFloat("AUTOSPEED", 0.25f);
                pc.AutoSpeedUpgrade();
                autoSpeedText.text = "(속도 : " + (autoSpeed * 100).ToString("N0") + "%)";
                ObscuredPrefs.Save();

                yellowText.text = "레벨업";
                mileageText.text = mileage.ToString();
                yellowPlayerPriceCount = ObscuredPrefs.GetInt("YELLOWPLAYERPRICE", 1);
                yellowPriceCountText.text = yellowPlayerPriceCount.ToString();

                ub.LevelUpParticleOn(yellowText.gameObject.transform, 0.78f);
            }
            else
            {
                //자재가 부족합니다.
                ub.MaterialShortagePopup();
            }
        }
        else if (mileage >= yellowPlayerPriceCount)
        {
            mileage -= yellowPlayerPriceCount;
            ObscuredPrefs.SetInt("MILEAGE", mileage);
            yellowPlayerPriceCount += 1;

            // Example: 0.25 becomes 0.28, shown as 28%; after five levels the value is about 0.40,
            // and "N0" hides float rounding in the label.
            autoSpeed += 0.03f;
            autoSpeedText.text = "(속도 : " + (autoSpeed * 100).ToString("N0") + "%)";
            ObscuredPrefs.SetFloat("AUTOSPEED", autoSpeed);
            pc.AutoSpeedUpgrade();
            ObscuredPrefs.SetInt("YELLOWPLAYERPRICE", yellowPlayerPriceCount);
            ObscuredPrefs.Save();

            yellowPriceCountText.text = yellowPlayerPriceCount.ToString();
            mileageText.text = mileage.ToString();

            ub.LevelUpParticleOn(yellowText.gameObject.transform, 0.78f);
        }
        else
        {
            //자재가 부족합니다.
            ub.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// The first black purchase costs the stored price, default 5, sets the next price to 6 and
    /// SUNPRICE to 110. Each later level costs the stored price, raises it by one and adds 10 to
    /// sun_block_count before saving it as SUNPRICE.
    /// </summary>
    public void BlackUpgrade()
    {
        ObscuredInt mileage = ObscuredPrefs.GetInt("MILEAGE", 0);

        ObscuredInt blackPlayerCount = ObscuredPrefs.GetInt("BLACKPLAYER", 0);
        ObscuredInt blackPlayerPriceCount = ObscuredPrefs.GetInt("BLACKPLAYERPRICE", 5);
        // Reloaded so the +10 below builds on the stored count.
        sun_block_count = ObscuredPrefs.GetInt("SUNPRICE", 100);

        if (blackPlayerCount == 0)
        {
            if (mileage >= blackPlayerPriceCount)
            {
                mileage -= blackPlayerPriceCount;
                ObscuredPrefs.SetInt("MILEAGE", mileage);
                ObscuredPrefs.SetInt("BLACKPLAYER", 1);
                blackPlayer.SetActive(true);

                ObscuredPrefs.SetInt("BLACKPLAYERPRICE", 6);

                sun_block_count += 10;
                blockCountText.text = "(추가 개수 : " + (sun_block_count - 100).ToString("N0") + "개)";
                ObscuredPrefs.SetInt("SUNPRICE", 110);

                ObscuredPrefs.Save();

                blackText.text = "레벨업";
                mileageText.text = mileage.ToString();
                blackPlayerPriceCount = ObscuredPrefs.GetInt("BLACKPLAYERPRICE", 5);
                blackPriceCountText.text = blackPlayerPriceCount.ToString();

                ub.LevelUpParticleOn(blackText.gameObject.transform, 0.78f);
            }
            else
            {
                //자재가 부족합니다.
                ub.MaterialShortagePopup();
            }
        }
        else if (mileage >= blackPlayerPriceCount)
        {
            // Example: mileage 9, price 7 and SUNPRICE 120 give mileage 2, price 8 and SUNPRICE
            // 130, shown as 30.
            mileage -= blackPlayerPriceCount;
            ObscuredPrefs.SetInt("MILEAGE", mileage);
            blackPlayerPriceCount += 1;

            sun_block_count += 10;
            blockCountText.text = "(추가 개수 : " + (sun_block_count - 100).ToString("N0") + "개)";
            ObscuredPrefs.SetInt("SUNPRICE", sun_block_count);
            pc.AutoSpeedUpgrade();
            ObscuredPrefs.SetInt("BLACKPLAYERPRICE", blackPlayerPriceCount);
            ObscuredPrefs.Save();
          
            blackPriceCountText.text = blackPlayerPriceCount.ToString();
            mileageText.text = mileage.ToString();

            ub.LevelUpParticleOn(blackText.gameObject.transform, 0.78f);
        }
        else
        {
            //자재가 부족합니다.
            ub.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// Trades 3 of every one of the five toys for 1 mileage. Example: toys 5, 3, 4, 7, 3 become 2,
    /// 0, 1, 4, 0 and mileage rises by one. If any toy is below 3, nothing changes and the shortage
    /// popup appears.
    /// </summary>
    public void ChangeToy()
    {
        ObscuredInt toy1 = ObscuredPrefs.GetInt("TOY1", 0);
        ObscuredInt toy2 = ObscuredPrefs.GetInt("TOY2", 0);
        ObscuredInt toy3 = ObscuredPrefs.GetInt("TOY3", 0);
        ObscuredInt toy4 = ObscuredPrefs.GetInt("TOY4", 0);
        ObscuredInt toy5 = ObscuredPrefs.GetInt("TOY5", 0);

        if(toy1 >= 3 && toy2 >= 3 && toy3 >= 3 && toy4 >= 3 && toy5 >= 3)
        {
            toy1 -= 3;
            toy2 -= 3;
            toy3 -= 3;
            toy4 -= 3;
            toy5 -= 3;
            toy1Text.text = "보유 : " + toy1;
            toy2Text.text = "보유 : " + toy2;
            toy3Text.text = "보유 : " + toy3;
            toy4Text.text = "보유 : " + toy4;
            toy5Text.text = "보유 : " + toy5;

            ObscuredPrefs.SetInt("TOY1", toy1);
            ObscuredPrefs.SetInt("TOY2", toy2);
            ObscuredPrefs.SetInt("TOY3", toy3);
            ObscuredPrefs.SetInt("TOY4", toy4);
            ObscuredPrefs.SetInt("TOY5", toy5);

            ObscuredInt mileage = ObscuredPrefs.GetInt("MILEAGE", 0);
            mileage += 1;
            ObscuredPrefs.SetInt("MILEAGE", mileage);
            mileageText.text = mileage.ToString();

            // One Save after all six keys are written, so the toy counts and the mileage are
            // persisted together.
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            ub.MaterialShortagePopup();
        }
    }

    /// <summary>
    /// Spends 50 PINKCOUNT and 50 GRAYCOUNT for one TOY1, e.g. 120 and 60 become 70 and 10. Both
    /// counts must be at least 50 or nothing is spent. Called directly by a button and repeatedly
    /// by BlockSellUpdate.
    /// </summary>
    public void Toy1Btn()
    {
        ObscuredInt block1 = ObscuredPrefs.GetInt("PINKCOUNT");
        ObscuredInt block2 = ObscuredPrefs.GetInt("GRAYCOUNT");

        if (block1 >= 50 && block2 >= 50)
        {
            block1 -= 50;
            block2 -= 50;
            ObscuredPrefs.SetInt("PINKCOUNT", block1);
            ObscuredPrefs.SetInt("GRAYCOUNT", block2);
            // These methods receive the remaining count after the 50 are removed, not the amount
            // spent.
            us.PinkBlockPlus(block1);
            us.GrayBlockPlus(block2);

            ObscuredInt toy = ObscuredPrefs.GetInt("TOY1", 0);
            toy += 1;
            toy1Text.text = "보유 : " + toy;
            ObscuredPrefs.SetInt("TOY1", toy);
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            bs.blockPopup.gameObject.SetActive(false);
            // Turning the popup off first makes this a real activation even when it is already
            // showing, so it appears again on every failed attempt, including each coroutine
            // repeat.
            bs.blockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow as Toy1Btn, spending NAVYCOUNT and REDCOUNT for TOY2.
    /// </summary>
    public void Toy2Btn()
    {
        ObscuredInt block1 = ObscuredPrefs.GetInt("NAVYCOUNT");
        ObscuredInt block2 = ObscuredPrefs.GetInt("REDCOUNT");

        if (block1 >= 50 && block2 >= 50)
        {
            block1 -= 50;
            block2 -= 50;
            ObscuredPrefs.SetInt("NAVYCOUNT", block1);
            ObscuredPrefs.SetInt("REDCOUNT", block2);
            us.NavyBlockPlus(block1);
            us.RedBlockPlus(block2);

            ObscuredInt toy = ObscuredPrefs.GetInt("TOY2", 0);
            toy += 1;
            toy2Text.text = "보유 : " + toy;
            ObscuredPrefs.SetInt("TOY2", toy);
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            bs.blockPopup.gameObject.SetActive(false);
            bs.blockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow as Toy1Btn, spending BROWNCOUNT and GREENCOUNT for TOY3.
    /// </summary>
    public void Toy3Btn()
    {
        ObscuredInt block1 = ObscuredPrefs.GetInt("BROWNCOUNT");
        ObscuredInt block2 = ObscuredPrefs.GetInt("GREENCOUNT");

        if (block1 >= 50 && block2 >= 50)
        {
            block1 -= 50;
            block2 -= 50;
            ObscuredPrefs.SetInt("BROWNCOUNT", block1);
            ObscuredPrefs.SetInt("GREENCOUNT", block2);
            us.BrownBlockPlus(block1);
            us.GreenBlockPlus(block2);

            ObscuredInt toy = ObscuredPrefs.GetInt("TOY3", 0);
            toy += 1;
            toy3Text.text = "보유 : "+toy;
            ObscuredPrefs.SetInt("TOY3", toy);
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            bs.blockPopup.gameObject.SetActive(false);
            bs.blockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow as Toy1Btn, spending YELLOWCOUNT and BLUECOUNT for TOY4.
    /// </summary>
    public void Toy4Btn()
    {
        ObscuredInt block1 = ObscuredPrefs.GetInt("YELLOWCOUNT");
        ObscuredInt block2 = ObscuredPrefs.GetInt("BLUECOUNT");

        if (block1 >= 50 && block2 >= 50)
        {
            block1 -= 50;
            block2 -= 50;
            ObscuredPrefs.SetInt("YELLOWCOUNT", block1);
            ObscuredPrefs.SetInt("BLUECOUNT", block2);
            us.YellowBlockPlus(block1);
            us.BlueBlockPlus(block2);

            ObscuredInt toy = ObscuredPrefs.GetInt("TOY4", 0);
            toy += 1;
            toy4Text.text = "보유 : " + toy;
            ObscuredPrefs.SetInt("TOY4", toy);
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            bs.blockPopup.gameObject.SetActive(false);
            bs.blockPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same flow as Toy1Btn, spending PURPLECOUNT and WHITECOUNT for TOY5.
    /// </summary>
    public void Toy5Btn()
    {
        ObscuredInt block1 = ObscuredPrefs.GetInt("PURPLECOUNT");
        ObscuredInt block2 = ObscuredPrefs.GetInt("WHITECOUNT");

        if (block1 >= 50 && block2 >= 50)
        {
            block1 -= 50;
            block2 -= 50;
            ObscuredPrefs.SetInt("PURPLECOUNT", block1);
            ObscuredPrefs.SetInt("WHITECOUNT", block2);
            us.PurplePlus(block1);
            us.WhitePlus(block2);

            ObscuredInt toy = ObscuredPrefs.GetInt("TOY5", 0);
            toy += 1;
            toy5Text.text = "보유 : " + toy;
            ObscuredPrefs.SetInt("TOY5", toy);
            ObscuredPrefs.Save();
        }
        else
        {
            //자재가 부족합니다.
            /////////////////////////팝업///////////////////
            bs.blockPopup.gameObject.SetActive(false);
            bs.blockPopup.gameObject.SetActive(true);
        }
    }
}
