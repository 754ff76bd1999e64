/*
 * Holds the on-screen labels for each block kind, crystals and coins, and writes a number into one
 * label per call; it keeps no counts of its own. Each method shows exactly the value passed in, so
 * callers pass the running total, as UnityAdsHelper does with the saved crystal and coin counts.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIScore : MonoBehaviour
{
    public PlayerCtrl PC;

    int totBlock;

    /// <summary>
    /// One Text label per block kind; each must be assigned in the inspector before its method is
    /// called.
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
    public Text CoinText;

    public Text PurpleText;
    public Text WhiteText;
    public Text BrownYellowText;
    public Text RedOrangeText;
    public Text WhiteYellowText;
    public Text PinkGrayText;
    public Text GreenRedText;
    public Text GrayBrownText;


    /// <summary>
    /// Generic form of the per-colour methods below, taking the label to write as an argument.
    /// </summary>
    public void BlockPlus(int block, Text blockText)
    {
        blockText.text = block.ToString();
    }

    public void PinkBlockPlus(int block)
    {
        pinkBlockText.text = block.ToString();
    }

    public void GrayBlockPlus(int block)
    {
        grayBlockText.text = block.ToString();
    }

    public void NavyBlockPlus(int block)
    {
        navyBlockText.text = block.ToString();
    }

    public void RedBlockPlus(int block)
    {
        redBlockText.text = block.ToString();
    }

    public void BrownBlockPlus(int block)
    {
        brownBlockText.text = block.ToString();
    }

    public void GreenBlockPlus(int block)
    {
        greenBlockText.text = block.ToString();
    }

    public void YellowBlockPlus(int block)
    {
        yellowBlockText.text = block.ToString();
    }

    public void BlueBlockPlus(int block)
    {
        BlueBlockText.text = block.ToString();
    }

    public void PurplePlus(int block)
    {
        PurpleText.text = block.ToString();
    }

    public void WhitePlus(int block)
    {
        WhiteText.text = block.ToString();
    }

    public void BrownYellowPlus(int block)
    {
        BrownYellowText.text = block.ToString();
    }

    public void RedOrangePlus(int block)
    {
        RedOrangeText.text = block.ToString();
    }

    public void WhiteYellowPlus(int block)
    {
        WhiteYellowText.text = block.ToString();
    }

    public void PinkGrayPlus(int block)
    {
        PinkGrayText.text = block.ToString();
    }

    public void GreenRedPlus(int block)
    {
        GreenRedText.text = block.ToString();
    }

    public void GrayBrownPlus(int block)
    {
        GrayBrownText.text = block.ToString();
    }


    /// <summary>
    /// Takes a long because the coin total can pass the int range; "n0" adds group separators with
    /// no decimals, e.g. 12345678 shows as "12,345,678", with the separator set by the current
    /// culture.
    /// </summary>
    public void CoinPlus(long block)
    {
        CoinText.text = block.ToString("n0");
    }  

    public void CristalPlus(int block)
    {
        CristalText.text = block.ToString();
    }    
}
