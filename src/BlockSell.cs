/*
 * Sells the player's stored blocks of sixteen colors for coins, keeping each color's block count
 * and the coin total in ObscuredPrefs. Start finds the UIScore component, works out every color's
 * sell price from a base value raised by UAH.gold_block_price and Gm2.blockPrice, writes the
 * prices to their labels, and shows the color saved under "BLOCKSELLCOLOR". Button handlers go
 * either to BlockSells, which sells one tenth or all of a color, or through DozenChange to
 * BlockDozenSells, which sells a typed count of the selected color. Both read the stored count and
 * coins, adjust them, save them, refresh the labels through scoreUI and start a coroutine that
 * shows pooled coin objects at that color's position. When a sale cannot happen, blockPopup is
 * shown again, and the YesNo/No pairs swap a color's sell-all button for a confirm/cancel pair.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Across this class, a color's index from 0 to 15 selects the same color everywhere: the
/// block_color sprite, the Pos passed to the sell helpers, the BlockCoinPos entry and the branch in
/// DozenChange all use the order pink, gray, navy, red, brown, green, yellow, blue, purple, white,
/// brown-yellow, red-orange, white-yellow, pink-gray, green-red, gray-brown.
/// </summary>
public class BlockSell : MonoBehaviour
{
    /// <summary>
    /// Price labels, one per color, written only by the matching *PriceUpgrade method using the
    /// "n0" format, which adds group separators and no decimals, so 1300 shows as "1,300" in an
    /// English culture.
    /// </summary>
    public Text pinkBlockPriceText;
    public Text grayBlockPriceText;
    public Text navyBlockPriceText;
    public Text redBlockPriceText;
    public Text brownBlockPriceText;
    public Text greenBlockPriceText;
    public Text yellowBlockPriceText;
    public Text BlueBlockPriceText;
    public Text PurplePriceText;
    public Text WhitePriceText;
    public Text BrownYellowPriceText;
    public Text RedOrangePriceText;
    public Text WhiteYellowPriceText;
    public Text PinkGrayPriceText;
    public Text GreenRedPriceText;
    public Text GrayBrownPriceText;

    /// <summary>
    /// UAH supplies gold_block_price, which is added into every price formula; SM plays the coin
    /// sound after each successful sale.
    /// </summary>
    public UnityAdsHelper UAH;
    public SoundManager SM;

    /// <summary>
    /// Start replaces each of these with the result of its *PriceUpgrade method, whose base
    /// constant equals the value given here; the value given here is only what a sale would use if
    /// it ran before Start.
    /// </summary>
    ObscuredInt pinkBlockPrice = 200;
    ObscuredInt grayBlockPrice = 220;
    ObscuredInt navyBlockPrice = 260;
    ObscuredInt redBlockPrice = 320;
    ObscuredInt brownBlockPrice = 400;
    ObscuredInt greenBlockPrice = 500;
    ObscuredInt yellowBlockPrice = 620;
    ObscuredInt blueBlockPrice = 760;
    ObscuredInt purpleBlockPrice = 920;
    ObscuredInt whiteBlockPrice = 1100;
    ObscuredInt brownYellowBlockPrice = 1300;
    ObscuredInt redOrangeBlockPrice = 1520;
    ObscuredInt whiteYellowBlockPrice = 1760;
    ObscuredInt pinkGrayBlockPrice = 2020;
    ObscuredInt greenRedBlockPrice = 2300;
    ObscuredInt grayBrownBlockPrice = 2600;


    /// <summary>
    /// Count labels for each color; after a sale scoreUI.BlockPlus receives the new count together
    /// with one of these labels.
    /// </summary>
    public Text pinkBlockText;
    public Text grayBlockText;
    public Text navyBlockText;
    public Text redBlockText;
    public Text brownBlockText;
    public Text greenBlockText;
    public Text yellowBlockText;
    public Text BlueBlockText;
    public Text CristalText;
    /// <summary>
    /// CoinText and CristalText are not read or written anywhere in this class.
    /// </summary>
    public Text CoinText;           // Äˆ,‚  ±â°ª 0 ¿¡•«¤” = °ËÀýœÊ
    public Text PurpleText;
    public Text WhiteText;
    public Text BrownYellowText;
    public Text RedOrangeText;
    public Text WhiteYellowText;
    public Text PinkGrayText;
    public Text GreenRedText;
    public Text GrayBrownText;
    /// <summary>
    /// Shown when a sale cannot go through: empty or non-positive typed count, or too few blocks of
    /// the chosen color; BlockPopupFade hides it.
    /// </summary>
    public Image blockPopup;

    /// <summary>
    /// Looked up in Start from the object named "GameManager"; every sell path calls BlockPlus and
    /// CoinPlus on it, so no sale may run before Start has finished.
    /// </summary>
    UIScore scoreUI;

    /// <summary>
    /// Pool of coin objects shown by CoinCreate and AllCoinCreate. CoinMoveBlockTrans is indexed
    /// with the same i, so it needs at least as many entries as CoinMoveBlock, with matching
    /// entries referring to the same coin.
    /// </summary>
    public GameObject[] CoinMoveBlock;
    public Transform[] CoinMoveBlockTrans;

    /// <summary>
    /// Start positions for the coins, indexed by the color index, so sixteen entries are needed for
    /// every color to work.
    /// </summary>
    public Transform[] BlockCoinPos;


    /// <summary>
    /// Each color has three images: the original sell-all button, and the Yes and No buttons that
    /// replace it while a sell-all waits for confirmation.
    /// </summary>
    public Image Pink_Orignal;
    public Image Pink_Yes;
    public Image Pink_No;

    public Image Gray_Orignal;
    public Image Gray_Yes;
    public Image Gray_No;

    public Image Navy_Orignal;
    public Image Navy_Yes;
    public Image Navy_No;

    public Image Red_Orignal;
    public Image Red_Yes;
    public Image Red_No;

    public Image Brown_Orignal;
    public Image Brown_Yes;
    public Image Brown_No;

    public Image Green_Orignal;
    public Image Green_Yes;
    public Image Green_No;

    public Image Yellow_Orignal;
    public Image Yellow_Yes;
    public Image Yellow_No;

    public Image Blue_Orignal;
    public Image Blue_Yes;
    public Image Blue_No;

    public Image Purple_Orignal;
    public Image Purple_Yes;
    public Image Purple_No;

    public Image White_Orignal;
    public Image White_Yes;
    public Image White_No;

    public Image BrownYellow_Orignal;
    public Image BrownYellow_Yes;
    public Image BrownYellow_No;

    public Image redOrange_Orignal;
    public Image redOrange_Yes;
    public Image redOrange_No;

    public Image whiteYellow_Orignal;
    public Image whiteYellow_Yes;
    public Image whiteYellow_No;

    public Image pinkGray_Orignal;
    public Image pinkGray_Yes;
    public Image pinkGray_No;

    public Image greenRed_Orignal;
    public Image greenRed_Yes;
    public Image greenRed_No;

    public Image grayBrown_Orignal;
    public Image grayBrown_Yes;
    public Image grayBrown_No;

    /// <summary>
    /// Gm2.blockPrice counts ten percentage points each in the price formula.
    /// </summary>
    public GameManager2 Gm2;

    private void Start()
    {
        // GameObject.Find returns null when no object has this name, and GetComponent would then
        // throw here, leaving every price label unset.
        scoreUI = GameObject.Find("GameManager").GetComponent<UIScore>();

        // Prices are worked out here from the values UAH and Gm2 hold at this moment; calling a
        // *PriceUpgrade method again later refreshes that color's price and label.
        PinkBlockPriceUpgrade();
        GrayBlockPriceUpgrade();
        NavyBlockPriceUpgrade();
        RedBlockPriceUpgrade();
        BrownBlockPriceUpgrade();
        GreenBlockPriceUpgrade();
        YellowBlockPriceUpgrade();
        BlueBlockPriceUpgrade();
        PurpleBlockPriceUpgrade();
        WhiteBlockPriceUpgrade();
        BrownYellowBlockPriceUpgrade();
        RedOrangeBlockPriceUpgrade();
        WhiteYellowBlockPriceUpgrade();
        PinkGrayBlockPriceUpgrade();
        GreenRedBlockPriceUpgrade();
        GrayBrownBlockPriceUpgrade();
        // A step of 0 leaves the saved color as it is and only shows its sprite, clamping it into
        // range first if needed.
        NextBlock(0);
    }

    /// <summary>
    /// Needs sixteen sprites, one per color index, shown in block_img by NextBlock.
    /// </summary>
    public Sprite[] block_color;
    public Image block_img;
    /// <summary>
    /// num is the step from the saved color, for example -1 or +1 from previous and next buttons.
    /// Out-of-range results are clamped to the far end and not reduced modulo 16: from 15 a step of
    /// 1 gives 16 and becomes 0, and from 0 a step of -1 becomes 15, but from 15 a step of 2 also
    /// gives 0, not 1.
    /// </summary>
    public void NextBlock(int num)
    {
        int color = ObscuredPrefs.GetInt("BLOCKSELLCOLOR", 0);

        color += num;

        if (color <= -1)
        {
            color = 15;
        }

        if (color >= 16)
        {
            color = 0;
        }

        // Color 0 has its own if because the else-if chain below begins at 15; together they give
        // each index from 0 to 15 its sprite with the same number.
        if (color == 0)
        {
            block_img.sprite = block_color[0];
        }

        if (color == 15)
        {
            block_img.sprite = block_color[15];
        }
        else if (color == 1)
        {
            block_img.sprite = block_color[1];
        }
        else if (color == 2)
        {
            block_img.sprite = block_color[2];
        }
        else if (color == 3)
        {
            block_img.sprite = block_color[3];
        }
        else if (color == 4)
        {
            block_img.sprite = block_color[4];
        }
        else if (color == 5)
        {
            block_img.sprite = block_color[5];
        }
        else if (color == 6)
        {
            block_img.sprite = block_color[6];
        }
        else if (color == 7)
        {
            block_img.sprite = block_color[7];
        }
        else if (color == 8)
        {
            block_img.sprite = block_color[8];
        }
        else if (color == 9)
        {
            block_img.sprite = block_color[9];
        }
        else if (color == 10)
        {
            block_img.sprite = block_color[10];
        }
        else if (color == 11)
        {
            block_img.sprite = block_color[11];
        }
        else if (color == 12)
        {
            block_img.sprite = block_color[12];
        }
        else if (color == 13)
        {
            block_img.sprite = block_color[13];
        }
        else if (color == 14)
        {
            block_img.sprite = block_color[14];
        }

        // Saving the possibly clamped index is what DozenChange reads back to decide which color a
        // typed count sells.
        ObscuredPrefs.SetInt("BLOCKSELLCOLOR", color);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Input text holding how many blocks of the selected color to sell.
    /// </summary>
    public Text change_text;

    public void DozenChange()
    {
        // The color comes from the saved prefs value, so it is whichever color NextBlock last
        // showed and saved.
        int color = ObscuredPrefs.GetInt("BLOCKSELLCOLOR", 0);

        if (change_text.text == string.Empty)
        {
            // Turning the popup off and then on makes Unity run its disable and enable callbacks
            // again, so the popup restarts even if it was already visible; the same pair appears
            // at every failure point below.
            blockPopup.gameObject.SetActive(false);
            blockPopup.gameObject.SetActive(true);
        }
        else
        {
            // Text that is not a whole number, or a value outside the int range, reads as 0.
            int block_sell_count;
            int.TryParse(change_text.text, out block_sell_count);

            // Zero, a negative number or unparsable text all end here with no change to stored
            // counts or coins.
            if (block_sell_count <= 0)
            {
                blockPopup.gameObject.SetActive(false);
                blockPopup.gameObject.SetActive(true);
            }
            else
            {
                // Each branch passes the color's price field, its prefs key, its count label and
                // its index; a saved value outside 0 to 15 matches no branch and nothing happens.
                if (color == 0)
                {
                    BlockDozenSells(pinkBlockPrice, "PINKCOUNT", pinkBlockText, 0, block_sell_count);
                }

                else if (color == 1)
                {
                    BlockDozenSells(grayBlockPrice, "GRAYCOUNT", grayBlockText, 1, block_sell_count);
                }

                else if (color == 2)
                {
                    BlockDozenSells(navyBlockPrice, "NAVYCOUNT", navyBlockText, 2, block_sell_count);
                }

                else if (color == 3)
                {
                    BlockDozenSells(redBlockPrice, "REDCOUNT", redBlockText, 3, block_sell_count);
                }

                else if (color == 4)
                {
                    BlockDozenSells(brownBlockPrice, "BROWNCOUNT", brownBlockText, 4, block_sell_count);
                }

                else if (color == 5)
                {
                    BlockDozenSells(greenBlockPrice, "GREENCOUNT", greenBlockText, 5, block_sell_count);
                }

                else if (color == 6)
                {
                    BlockDozenSells(yellowBlockPrice, "YELLOWCOUNT", yellowBlockText, 6, block_sell_count);
                }

                else if (color == 7)
                {
                    BlockDozenSells(blueBlockPrice, "BLUECOUNT", BlueBlockText, 7, block_sell_count);
                }

                else if (color == 8)
                {
                    BlockDozenSells(purpleBlockPrice, "PURPLECOUNT", PurpleText, 8, block_sell_count);
                }

                else if (color == 9)
                {
                    BlockDozenSells(whiteBlockPrice, "WHITECOUNT", WhiteText, 9, block_sell_count);
                }

                else if (color == 10)
                {
                    BlockDozenSells(brownYellowBlockPrice, "BROWNYELLOWCOUNT", BrownYellowText, 10, block_sell_count);
                }

                else if (color == 11)
                {
                    BlockDozenSells(redOrangeBlockPrice, "REDORANGECOUNT", RedOrangeText, 11, block_sell_count);
                }

                else if (color == 12)
                {
                    BlockDozenSells(whiteYellowBlockPrice, "WHITEYELLOWCOUNT", WhiteYellowText, 12, block_sell_count);
                }

                else if (color == 13)
                {
                    BlockDozenSells(pinkGrayBlockPrice, "PINKGRAYCOUNT", PinkGrayText, 13, block_sell_count);
                }

                else if (color == 14)
                {
                    BlockDozenSells(greenRedBlockPrice, "GREENREDCOUNT", GreenRedText, 14, block_sell_count);
                }

                else if (color == 15)
                {
                    BlockDozenSells(grayBrownBlockPrice, "GRAYBROWNCOUNT", GrayBrownText, 15, block_sell_count);
                }
            }
        }
    }

    /// <summary>
    /// Sells exactly block_sell_count blocks when at least that many are stored. For example, price
    /// 220 with 12 stored and 5 requested adds 5 * 220 = 1100 coins and leaves 7 blocks. The
    /// multiplication is done in long because price is long, so a large count times price does not
    /// wrap at the int limit.
    /// </summary>
    void BlockDozenSells(long price, string playerprefs, Text blockColorText, int Pos, int block_sell_count)
    {
        ObscuredInt blockcount = ObscuredPrefs.GetInt(playerprefs);
        ObscuredLong coincount = ObscuredPrefs.GetLong("COINCOUNT");

        if (blockcount >= block_sell_count)
        {
            coincount += block_sell_count * price;
            blockcount -= block_sell_count;
            // Pos chooses the BlockCoinPos entry where the coin animation starts.
            StartCoroutine(AllCoinCreate(Pos));
            SM.CoinSellClickSound();
        }

        else
        {
            blockPopup.gameObject.SetActive(false);
            blockPopup.gameObject.SetActive(true);
        }

        // Both branches reach this save, so a failed sale writes back the unchanged values and
        // still refreshes both labels.
        ObscuredPrefs.SetLong("COINCOUNT", coincount);
        ObscuredPrefs.SetInt(playerprefs, blockcount);
        scoreUI.BlockPlus(blockcount, blockColorText);
        ObscuredPrefs.Save();
        scoreUI.CoinPlus(coincount);
    }

    // ***************************************  ÆÇ¸ÅÃ¢ YESNO  ***************************************
    public void PinkYesNo()
    {
        // First step of a pink sell-all: the original button is hidden and Yes and No are shown.
        // PinkNo and PinkBlockAllSell both put back the original state.
        Pink_Orignal.gameObject.SetActive(false);
        Pink_Yes.gameObject.SetActive(true);
        Pink_No.gameObject.SetActive(true);
    }

    /// <summary>
    /// Cancel step that undoes PinkYesNo exactly. Every later color repeats the same YesNo/No pair
    /// with its own three images.
    /// </summary>
    public void PinkNo()
    {
        Pink_Yes.gameObject.SetActive(false);
        Pink_No.gameObject.SetActive(false);
        Pink_Orignal.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same confirmation swap for gray, undone by GrayNo or GrayBlockAllSell.
    /// </summary>
    public void GrayYesNo()
    {
        Gray_Orignal.gameObject.SetActive(false);
        Gray_Yes.gameObject.SetActive(true);
        Gray_No.gameObject.SetActive(true);
    }

    public void GrayNo()
    {
        Gray_Yes.gameObject.SetActive(false);
        Gray_No.gameObject.SetActive(false);
        Gray_Orignal.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same confirmation swap for navy, undone by NavyNo or NavyBlockAllSell.
    /// </summary>
    public void NavyYesNo()
    {
        Navy_Orignal.gameObject.SetActive(false);
        Navy_Yes.gameObject.SetActive(true);
        Navy_No.gameObject.SetActive(true);
    }

    public void NavyNo()
    {
        Navy_Yes.gameObject.SetActive(false);
        Navy_No.gameObject.SetActive(false);
        Navy_Orignal.gameObject.SetActive(true);
    }

    public void RedYesNo()
    {
        Red_Orignal.gameObject.SetActive(false);
        Red_Yes.gameObject.SetActive(true);
        Red_No.gameObject.SetActive(true);
    }

    public void RedNo()
    {
        Red_Yes.gameObject.SetActive(false);
        Red_No.gameObject.SetActive(false);
        Red_Orignal.gameObject.SetActive(true);
    }

    public void BrownYesNo()
    {
        Brown_Orignal.gameObject.SetActive(false);
        Brown_Yes.gameObject.SetActive(true);
        Brown_No.gameObject.SetActive(true);
    }

    public void BrownNo()
    {
        Brown_Yes.gameObject.SetActive(false);
        Brown_No.gameObject.SetActive(false);
        Brown_Orignal.gameObject.SetActive(true);
    }

    public void GreenYesNo()
    {
        Green_Orignal.gameObject.SetActive(false);
        Green_Yes.gameObject.SetActive(true);
        Green_No.gameObject.SetActive(true);
    }

    public void GreenNo()
    {
        Green_Yes.gameObject.SetActive(false);
        Green_No.gameObject.SetActive(false);
        Green_Orignal.gameObject.SetActive(true);
    }

    public void YellowYesNo()
    {
        Yellow_Orignal.gameObject.SetActive(false);
        Yellow_Yes.gameObject.SetActive(true);
        Yellow_No.gameObject.SetActive(true);
    }

    public void YellowNo()
    {
        Yellow_Yes.gameObject.SetActive(false);
        Yellow_No.gameObject.SetActive(false);
        Yellow_Orignal.gameObject.SetActive(true);
    }

    public void BlueYesNo()
    {
        Blue_Orignal.gameObject.SetActive(false);
        Blue_Yes.gameObject.SetActive(true);
        Blue_No.gameObject.SetActive(true);
    }

    public void BlueNo()
    {
        Blue_Yes.gameObject.SetActive(false);
        Blue_No.gameObject.SetActive(false);
        Blue_Orignal.gameObject.SetActive(true);
    }

    public void PurpleYesNo()
    {
        Purple_Orignal.gameObject.SetActive(false);
        Purple_Yes.gameObject.SetActive(true);
        Purple_No.gameObject.SetActive(true);
    }

    public void PurpleNo()
    {
        Purple_Yes.gameObject.SetActive(false);
        Purple_No.gameObject.SetActive(false);
        Purple_Orignal.gameObject.SetActive(true);
    }

    public void WhiteYesNo()
    {
        White_Orignal.gameObject.SetActive(false);
        White_Yes.gameObject.SetActive(true);
        White_No.gameObject.SetActive(true);
    }

    public void WhiteNo()
    {
        White_Yes.gameObject.SetActive(false);
        White_No.gameObject.SetActive(false);
        White_Orignal.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same confirmation swap for the brown-yellow images, undone by BrownYellowNo or
    /// BrownYellowBlockAllSell.
    /// </summary>
    public void BrownYellowYesNo()
    {
        BrownYellow_Orignal.gameObject.SetActive(false);
        BrownYellow_Yes.gameObject.SetActive(true);
        BrownYellow_No.gameObject.SetActive(true);
    }

    public void BrownYellowNo()
    {
        BrownYellow_Yes.gameObject.SetActive(false);
        BrownYellow_No.gameObject.SetActive(false);
        BrownYellow_Orignal.gameObject.SetActive(true);
    }

    public void RedOrangeYesNo()
    {
        redOrange_Orignal.gameObject.SetActive(false);
        redOrange_Yes.gameObject.SetActive(true);
        redOrange_No.gameObject.SetActive(true);
    }

    public void RedOrangeNo()
    {
        redOrange_Yes.gameObject.SetActive(false);
        redOrange_No.gameObject.SetActive(false);
        redOrange_Orignal.gameObject.SetActive(true);
    }

    public void WhiteYellowYesNo()
    {
        whiteYellow_Orignal.gameObject.SetActive(false);
        whiteYellow_Yes.gameObject.SetActive(true);
        whiteYellow_No.gameObject.SetActive(true);
    }

    public void WhiteYellowNo()
    {
        whiteYellow_Yes.gameObject.SetActive(false);
        whiteYellow_No.gameObject.SetActive(false);
        whiteYellow_Orignal.gameObject.SetActive(true);
    }

    public void PinkGrayYesNo()
    {
        pinkGray_Orignal.gameObject.SetActive(false);
        pinkGray_Yes.gameObject.SetActive(true);
        pinkGray_No.gameObject.SetActive(true);
    }

    public void PinkGrayNo()
    {
        pinkGray_Yes.gameObject.SetActive(false);
        pinkGray_No.gameObject.SetActive(false);
        pinkGray_Orignal.gameObject.SetActive(true);
    }

    public void GreenRedYesNo()
    {
        greenRed_Orignal.gameObject.SetActive(false);
        greenRed_Yes.gameObject.SetActive(true);
        greenRed_No.gameObject.SetActive(true);
    }

    public void GreenRedNo()
    {
        greenRed_Yes.gameObject.SetActive(false);
        greenRed_No.gameObject.SetActive(false);
        greenRed_Orignal.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same confirmation swap for the gray-brown images, undone by GrayBrownNo or
    /// GrayBrownBlockAllSell.
    /// </summary>
    public void GrayBrownYesNo()
    {
        grayBrown_Orignal.gameObject.SetActive(false);
        grayBrown_Yes.gameObject.SetActive(true);
        grayBrown_No.gameObject.SetActive(true);
    }

    public void GrayBrownNo()
    {
        grayBrown_Yes.gameObject.SetActive(false);
        grayBrown_No.gameObject.SetActive(false);
        grayBrown_Orignal.gameObject.SetActive(true);
    }
    // ***********************************************************************************************


    //**************************  ºí·Ï°¡°Ý ¾÷±×·¹ÀÌµå **************************
    public void PinkBlockPriceUpgrade()
    {
        // Price = base + base * (gold_block_price + blockPrice * 10) / 100, worked out in
        // integers, so the division drops any remainder. For example, with gold_block_price 20 and
        // blockPrice 3 the bonus is 50 percent and pink becomes 200 + 10000 / 100 = 300; with a
        // bonus of 7 percent navy becomes 260 + 1820 / 100 = 260 + 18 = 278.
        pinkBlockPrice = 200 + ((200 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        pinkBlockPriceText.text = pinkBlockPrice.ToString("n0");
    }

    public void GrayBlockPriceUpgrade()
    {
        // Same formula on a base of 220; with a 5 percent bonus, 220 * 5 / 100 = 11 gives 231.
        grayBlockPrice = 220 + ((220 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        grayBlockPriceText.text = grayBlockPrice.ToString("n0");
    }

    public void NavyBlockPriceUpgrade()
    {
        navyBlockPrice = 260 + ((260 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        navyBlockPriceText.text = navyBlockPrice.ToString("n0");
    }

    public void RedBlockPriceUpgrade()
    {
        redBlockPrice = 320 + ((320 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        redBlockPriceText.text = redBlockPrice.ToString("n0");
    }

    public void BrownBlockPriceUpgrade()
    {
        brownBlockPrice = 400 + ((400 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        brownBlockPriceText.text = brownBlockPrice.ToString("n0");
    }

    public void GreenBlockPriceUpgrade()
    {
        greenBlockPrice = 500 + ((500 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        greenBlockPriceText.text = greenBlockPrice.ToString("n0");
    }

    public void YellowBlockPriceUpgrade()
    {
        yellowBlockPrice = 620 + ((620 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        yellowBlockPriceText.text = yellowBlockPrice.ToString("n0");
    }

    public void BlueBlockPriceUpgrade()
    {
        blueBlockPrice = 760 + ((760 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        BlueBlockPriceText.text = blueBlockPrice.ToString("n0");
    }

    public void PurpleBlockPriceUpgrade()
    {
        purpleBlockPrice = 920 + ((920 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        PurplePriceText.text = purpleBlockPrice.ToString("n0");
    }

    public void WhiteBlockPriceUpgrade()
    {
        whiteBlockPrice = 1100 + ((1100 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        WhitePriceText.text = whiteBlockPrice.ToString("n0");
    }

    public void BrownYellowBlockPriceUpgrade()
    {
        brownYellowBlockPrice = 1300 + ((1300 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        BrownYellowPriceText.text = brownYellowBlockPrice.ToString("n0");
    }

    public void RedOrangeBlockPriceUpgrade()
    {
        redOrangeBlockPrice = 1520 + ((1520 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        RedOrangePriceText.text = redOrangeBlockPrice.ToString("n0");
    }

    public void WhiteYellowBlockPriceUpgrade()
    {
        whiteYellowBlockPrice = 1760 + ((1760 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        WhiteYellowPriceText.text = whiteYellowBlockPrice.ToString("n0");
    }

    public void PinkGrayBlockPriceUpgrade()
    {
        pinkGrayBlockPrice = 2020 + ((2020 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        PinkGrayPriceText.text = pinkGrayBlockPrice.ToString("n0");
    }

    public void GreenRedBlockPriceUpgrade()
    {
        greenRedBlockPrice = 2300 + ((2300 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        GreenRedPriceText.text = greenRedBlockPrice.ToString("n0");
    }

    public void GrayBrownBlockPriceUpgrade()
    {
        // Same formula on the highest base, 2600; with a 50 percent bonus it becomes 2600 + 1300 =
        // 3900.
        grayBrownBlockPrice = 2600 + ((2600 * (UAH.gold_block_price + (Gm2.blockPrice * 10))) / 100);
        GrayBrownPriceText.text = grayBrownBlockPrice.ToString("n0");
    }
    //  **************************************************************************************************************************************************
    //  ************************* ÆË¾÷ ¾Èº¸ÀÌ°Ô ²ô±â *********************
    public void BlockPopupFade()
    {
        // Hides the popup that the failure paths bring up.
        blockPopup.gameObject.SetActive(false);
    }
    //  *************************************************************



    void BlockSells(long price, string playerprefs, bool sellAll, Text blockColorText, int Pos)
    {
        // Shared by all the TenSell and AllSell handlers. sellAll true sells every stored block of
        // the color; false sells one tenth of them, rounded down. Coins and the count are read
        // from prefs, changed and written back together, and the color index picks where the coin
        // animation starts.
        ObscuredInt blockcount = ObscuredPrefs.GetInt(playerprefs);
        ObscuredLong coincount = ObscuredPrefs.GetLong("COINCOUNT");

        if (sellAll == true)
        {
            // With no blocks stored, nothing is sold and the popup is shown.
            if (blockcount > 0)
            {
                // For example, 37 blocks at price 400 add 14,800 coins and leave 0.
                coincount += blockcount * price;
                blockcount -= (blockcount);
                // Selling all shows up to four coins, against two for a one-tenth sale.
                StartCoroutine(AllCoinCreate(Pos));
                SM.CoinSellClickSound();
            }
            else
            {
                blockPopup.gameObject.SetActive(false);
                blockPopup.gameObject.SetActive(true);
            }
        }

        else if (sellAll == false)
        {
            // At least ten blocks are needed, so the tenth is at least 1. For example, 37 blocks
            // sell 37 / 10 = 3 and leave 34, adding 3 * price coins; with 9 stored the tenth would
            // be 0, so the popup is shown instead.
            if (10 <= blockcount && blockcount > 0)
            {
                int BlockCountTemp = 0;
                BlockCountTemp = blockcount / 10;
                blockcount -= BlockCountTemp;
                coincount += BlockCountTemp * price;
                StartCoroutine(CoinCreate(Pos));
                SM.CoinSellClickSound();
            }
            else
            {
                blockPopup.gameObject.SetActive(false);
                blockPopup.gameObject.SetActive(true);
            }
        }
        // Runs after either branch, success or failure, so the labels always show what is stored.
        ObscuredPrefs.SetLong("COINCOUNT", coincount);
        ObscuredPrefs.SetInt(playerprefs, blockcount);
        scoreUI.BlockPlus(blockcount, blockColorText);
        ObscuredPrefs.Save();
        scoreUI.CoinPlus(coincount);
    }


    /// <summary>
    /// Walks the whole pool and, for each object found inactive, waits 0.05 seconds and counts it;
    /// only the first two counted are activated and moved to BlockCoinPos[pos]. For example, with
    /// ten inactive coins two are shown, but the loop still spends about half a second passing the
    /// other eight without showing them.
    /// </summary>
    IEnumerator CoinCreate(int pos)
    {
        int CoinCount = 0;
        for (int i = 0; i < CoinMoveBlock.Length; i++)
        {
            if (!CoinMoveBlock[i].activeSelf)
            {
                // The wait falls between the activeSelf check and the activation, so the coins
                // appear one after another instead of all in one frame.
                yield return new WaitForSeconds(0.05f);

                CoinCount++;

                if (CoinCount < 3)
                {
                    CoinMoveBlock[i].SetActive(true);

                    CoinMoveBlockTrans[i].position = BlockCoinPos[pos].position;
                }
            }
        }
    }

    /// <summary>
    /// Same walk as CoinCreate, but CoinCount &lt; 5 lets the first four inactive coins be shown.
    /// </summary>
    IEnumerator AllCoinCreate(int pos)
    {
        int CoinCount = 0;
        for (int i = 0; i < CoinMoveBlock.Length; i++)
        {
            if (!CoinMoveBlock[i].activeSelf)
            {
                yield return new WaitForSeconds(0.05f);

                CoinCount++;

                if (CoinCount < 5)
                {
                    CoinMoveBlock[i].SetActive(true);

                    CoinMoveBlockTrans[i].position = BlockCoinPos[pos].position;
                }
            }
        }
    }

    // ***************************************************************************************
    // ************************************ºí·Ï ÆÇ¸Å ½ÃÀÛ************************************
    public void PinkBlockTenSell()
    {
        // Sells one tenth of the pink blocks right away, without the Yes/No step.
        BlockSells(pinkBlockPrice, "PINKCOUNT", false, pinkBlockText, 0);
    }

    /// <summary>
    /// Runs the sale and then restores the original button, whether the sale succeeded or brought
    /// up the popup.
    /// </summary>
    public void PinkBlockAllSell()
    {
        BlockSells(pinkBlockPrice, "PINKCOUNT", true, pinkBlockText, 0);
        Pink_Yes.gameObject.SetActive(false);
        Pink_No.gameObject.SetActive(false);
        Pink_Orignal.gameObject.SetActive(true);
    }


    public void GrayBlockTenSell()
    {
        // Gray one-tenth sale; later TenSell handlers differ only in price, key, label and index.
        BlockSells(grayBlockPrice, "GRAYCOUNT", false, grayBlockText, 1);
    }

    public void GrayBlockAllSell()
    {
        // Gray sell-all, then the original button is put back as PinkBlockAllSell does.
        BlockSells(grayBlockPrice, "GRAYCOUNT", true, grayBlockText, 1);
        Gray_Yes.gameObject.SetActive(false);
        Gray_No.gameObject.SetActive(false);
        Gray_Orignal.gameObject.SetActive(true);
    }


    public void NavyBlockTenSell()
    {
        BlockSells(navyBlockPrice, "NAVYCOUNT", false, navyBlockText, 2);
    }

    public void NavyBlockAllSell()
    {
        BlockSells(navyBlockPrice, "NAVYCOUNT", true, navyBlockText, 2);
        Navy_Yes.gameObject.SetActive(false);
        Navy_No.gameObject.SetActive(false);
        Navy_Orignal.gameObject.SetActive(true);
    }


    public void RedBlockTenSell()
    {
        BlockSells(redBlockPrice, "REDCOUNT", false, redBlockText, 3);
    }

    public void RedBlockAllSell()
    {
        BlockSells(redBlockPrice, "REDCOUNT", true, redBlockText, 3);
        Red_Yes.gameObject.SetActive(false);
        Red_No.gameObject.SetActive(false);
        Red_Orignal.gameObject.SetActive(true);
    }


    public void BrownBlockTenSell()
    {
        BlockSells(brownBlockPrice, "BROWNCOUNT", false, brownBlockText, 4);
    }

    public void BrownBlockAllSell()
    {
        BlockSells(brownBlockPrice, "BROWNCOUNT", true, brownBlockText, 4);
        Brown_Yes.gameObject.SetActive(false);
        Brown_No.gameObject.SetActive(false);
        Brown_Orignal.gameObject.SetActive(true);
    }


    public void GreenBlockTenSell()
    {
        BlockSells(greenBlockPrice, "GREENCOUNT", false, greenBlockText, 5);
    }

    public void GreenBlockAllSell()
    {
        BlockSells(greenBlockPrice, "GREENCOUNT", true, greenBlockText, 5);
        Green_Yes.gameObject.SetActive(false);
        Green_No.gameObject.SetActive(false);
        Green_Orignal.gameObject.SetActive(true);
    }


    public void YellowBlockTenSell()
    {
        BlockSells(yellowBlockPrice, "YELLOWCOUNT", false, yellowBlockText, 6);
    }

    public void YellowBlockAllSell()
    {
        BlockSells(yellowBlockPrice, "YELLOWCOUNT", true, yellowBlockText, 6);
        Yellow_Yes.gameObject.SetActive(false);
        Yellow_No.gameObject.SetActive(false);
        Yellow_Orignal.gameObject.SetActive(true);
    }


    public void BlueBlockTenSell()
    {
        BlockSells(blueBlockPrice, "BLUECOUNT", false, BlueBlockText, 7);
    }

    public void BlueBlockAllSell()
    {
        BlockSells(blueBlockPrice, "BLUECOUNT", true, BlueBlockText, 7);
        Blue_Yes.gameObject.SetActive(false);
        Blue_No.gameObject.SetActive(false);
        Blue_Orignal.gameObject.SetActive(true);
    }


    public void PurpleBlockTenSell()
    {
        BlockSells(purpleBlockPrice, "PURPLECOUNT", false, PurpleText, 8);
    }

    public void PurpleBlockAllSell()
    {
        BlockSells(purpleBlockPrice, "PURPLECOUNT", true, PurpleText, 8);
        Purple_Yes.gameObject.SetActive(false);
        Purple_No.gameObject.SetActive(false);
        Purple_Orignal.gameObject.SetActive(true);
    }


    public void WhiteBlockTenSell()
    {
        BlockSells(whiteBlockPrice, "WHITECOUNT", false, WhiteText, 9);
    }

    public void WhiteBlockAllSell()
    {
        BlockSells(whiteBlockPrice, "WHITECOUNT", true, WhiteText, 9);
        White_Yes.gameObject.SetActive(false);
        White_No.gameObject.SetActive(false);
        White_Orignal.gameObject.SetActive(true);
    }

    public void BrownYellowBlockTenSell()
    {
        BlockSells(brownYellowBlockPrice, "BROWNYELLOWCOUNT", false, BrownYellowText, 10);
    }

    public void BrownYellowBlockAllSell()
    {
        BlockSells(brownYellowBlockPrice, "BROWNYELLOWCOUNT", true, BrownYellowText, 10);
        BrownYellow_Yes.gameObject.SetActive(false);
        BrownYellow_No.gameObject.SetActive(false);
        BrownYellow_Orignal.gameObject.SetActive(true);
    }

    public void RedOrangeBlockTenSell()
    {
        BlockSells(redOrangeBlockPrice, "REDORANGECOUNT", false, RedOrangeText, 11);
    }

    public void RedOrangeBlockAllSell()
    {
        BlockSells(redOrangeBlockPrice, "REDORANGECOUNT", true, RedOrangeText, 11);
        redOrange_Yes.gameObject.SetActive(false);
        redOrange_No.gameObject.SetActive(false);
        redOrange_Orignal.gameObject.SetActive(true);
    }

    public void WhiteYellowBlockTenSell()
    {
        BlockSells(whiteYellowBlockPrice, "WHITEYELLOWCOUNT", false, WhiteYellowText, 12);
    }

    public void WhiteYellowBlockAllSell()
    {
        BlockSells(whiteYellowBlockPrice, "WHITEYELLOWCOUNT", true, WhiteYellowText, 12);
        whiteYellow_Yes.gameObject.SetActive(false);
        whiteYellow_No.gameObject.SetActive(false);
        whiteYellow_Orignal.gameObject.SetActive(true);
    }

    public void PinkGrayBlockTenSell()
    {
        BlockSells(pinkGrayBlockPrice, "PINKGRAYCOUNT", false, PinkGrayText, 13);
    }

    public void PinkGrayBlockAllSell()
    {
        BlockSells(pinkGrayBlockPrice, "PINKGRAYCOUNT", true, PinkGrayText, 13);
        pinkGray_Yes.gameObject.SetActive(false);
        pinkGray_No.gameObject.SetActive(false);
        pinkGray_Orignal.gameObject.SetActive(true);
    }

    public void GreenRedBlockTenSell()
    {
        BlockSells(greenRedBlockPrice, "GREENREDCOUNT", false, GreenRedText, 14);
    }

    public void GreenRedBlockAllSell()
    {
        BlockSells(greenRedBlockPrice, "GREENREDCOUNT", true, GreenRedText, 14);
        greenRed_Yes.gameObject.SetActive(false);
        greenRed_No.gameObject.SetActive(false);
        greenRed_Orignal.gameObject.SetActive(true);
    }

    public void GrayBrownBlockTenSell()
    {
        // One-tenth sale for the last color index, 15.
        BlockSells(grayBrownBlockPrice, "GRAYBROWNCOUNT", false, GrayBrownText, 15);
    }

    public void GrayBrownBlockAllSell()
    {
        // Sell-all for index 15, after which the gray-brown confirmation buttons are hidden again.
        BlockSells(grayBrownBlockPrice, "GRAYBROWNCOUNT", true, GrayBrownText, 15);
        grayBrown_Yes.gameObject.SetActive(false);
        grayBrown_No.gameObject.SetActive(false);
        grayBrown_Orignal.gameObject.SetActive(true);
    }
    //************************************ºí·Ï ÆÇ¸Å ³¡************************************
}
