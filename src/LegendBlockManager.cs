/*
 * Restores which legend blocks the player has unlocked from encrypted saved preferences and shows
 * them, applies the two speed bonuses tied to certain blocks, and triggers the ending once the
 * required set is unlocked. Awake runs LegendBlockUpdate, which reads one integer flag per block
 * and turns on that block's image when the flag is 1. The Time and Rainbow flags also raise speed
 * multipliers and ask PC to refresh speed. After all flags are read, the activeSelf state of
 * sixteen block images decides whether the ending button is unlocked and whether the ending scene
 * loads the first time. The paired On/Off methods only show or hide each block's description
 * image.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class LegendBlockManager : MonoBehaviour
{
    /// <summary>
    /// Needs a reference whenever the Time or Rainbow flag is saved as 1, because LegendBlockUpdate
    /// calls SpeedUpdate on it in those branches.
    /// </summary>
    public PlayerCtrl PC;
    /// <summary>
    /// Each block has a pair of images: the one ending in Text is a description toggled by the
    /// On/Off methods, and the LegendBlock one marks the block as unlocked. Only the unlocked image
    /// is read by LegendBlockUpdate.
    /// </summary>
    public Image PigLegendBlockText;
    public Image LegendBlockPig;
    public Image RabbitLegendBlockText;
    public Image LegendBlockRabbit;
    public Image PenguinLegendBlockText;
    public Image LegendBlockPenguin;
    public Image BirdLegendBlockText;
    public Image LegendBlockBird;
    public Image MonkeyLegendBlockText;
    public Image LegendBlockMonkey;
    public Image SnakeLegendBlockText;
    public Image LegendBlockSnake;
    public Image GiraffeLegendBlockText;
    public Image LegendBlockGiraffe;
    public Image HippoLegendBlockText;
    public Image LegendBlockHippo;
    public Image ElephantLegendBlockText;
    public Image LegendBlockElephant;
    public Image PandaLegendBlockText;
    public Image LegendBlockPanda;
    public Image CheethaLegendBlockText;
    public Image LegendBlockCheetha;
    public Image OctopusLegendBlockText;
    public Image LegendBlockOctopus;
    public Image DuckLegendBlockText;
    public Image LegendBlockDuck;
    public Image MouseLegendBlockText;
    public Image LegendBlockMouse;
    public Image FireflyLegendBlockText;
    public Image LegendBlockFirefly;
    public Image CowLegendBlockText;
    public Image LegendBlockCow;
    public Image CloudLegendBlockText;
    public Image LegendBlockCloud;
    public Image TVLegendBlockText;
    public Image LegendBlockTV;
    public Image DoubleLegendBlockText;
    public Image LegendBlockDouble;
    public Image TimeLegendBlockText;
    public Image LegendBlockTime;
    public Image RainbowLegendBlockText;
    public Image LegendBlockRainbow;
    public Image CristalLegendBlockText;
    public Image LegendBlockCristal;
    /// <summary>
    /// Stays at 1 unless the Time flag is saved as 1, then becomes 1.1; nothing in this class
    /// resets it, so a later LegendBlockUpdate call can only keep it or raise it.
    /// </summary>
    public ObscuredFloat tutorial_speed = 1f;
    /// <summary>
    /// Same pattern as tutorial_speed but for the Rainbow flag: 1 by default, 1.25 once that flag
    /// is 1.
    /// </summary>
    public ObscuredFloat rainbow_speed = 1f;
    public Button EndingBtn;
    public Image EndingLock;
    /// <summary>
    /// Receives the text X 25 when the TV flag is set; otherwise it keeps whatever text the scene
    /// gives it.
    /// </summary>
    public Text RewardCristal;


    public static bool legendTouch = false;

    /// <summary>
    /// Runs the restore as soon as this object loads, so block images and speed fields reflect
    /// saved data before this object's Start.
    /// </summary>
    void Awake()
    {
        LegendBlockUpdate();
    }

    /// <summary>
    /// Can be called again after a flag is saved. Each branch only activates and never hides, so a
    /// flag later cleared to 0 leaves an already shown image on until the scene reloads. A missing
    /// key reads as 0, and any stored value other than exactly 1 counts as locked.
    /// </summary>
    public void LegendBlockUpdate()
    {
        ObscuredInt legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKPIG", 0);
        if (legend_block == 1)
        {
            LegendBlockPig.gameObject.SetActive(true);
        }

        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKRABBIT", 0);
        if (legend_block == 1)
        {
            LegendBlockRabbit.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKPENGUIN", 0);
        if (legend_block == 1)
        {
            LegendBlockPenguin.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKBIRD", 0);
        if (legend_block == 1)
        {
            LegendBlockBird.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKMONKEY", 0);
        if (legend_block == 1)
        {
            LegendBlockMonkey.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKSNAKE", 0);
        if (legend_block == 1)
        {
            LegendBlockSnake.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE", 0);
        if (legend_block == 1)
        {
            LegendBlockGiraffe.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKHIPPO", 0);
        if (legend_block == 1)
        {
            LegendBlockHippo.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKELEPHANT", 0);
        if (legend_block == 1)
        {
            LegendBlockElephant.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKPANDA", 0);
        if (legend_block == 1)
        {
            LegendBlockPanda.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKCHEETHA", 0);
        if (legend_block == 1)
        {
            LegendBlockCheetha.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKOCTOPUS", 0);
        if (legend_block == 1)
        {
            LegendBlockOctopus.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKDUCK", 0);
        if (legend_block == 1)
        {
            LegendBlockDuck.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKMOUSE", 0);
        if (legend_block == 1)
        {
            LegendBlockMouse.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKFIREFLY", 0);
        if (legend_block == 1)
        {
            LegendBlockFirefly.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKCOW", 0);
        if (legend_block == 1)
        {
            LegendBlockCow.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKCLOUD", 0);
        if (legend_block == 1)
        {
            LegendBlockCloud.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKTV", 0);
        if (legend_block == 1)
        {
            // A char plus a string concatenates to the string X 25, which replaces the reward
            // label.
            RewardCristal.text = 'X' + " 25";
            LegendBlockTV.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKDOUBLE", 0);
        if (legend_block == 1)
        {
            LegendBlockDouble.gameObject.SetActive(true);
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKTIME", 0);
        if (legend_block == 1)
        {
            LegendBlockTime.gameObject.SetActive(true);
            // The multiplier is assigned before PC.SpeedUpdate is called, so the refresh runs with
            // the new value in place. If both Time and Rainbow are set, SpeedUpdate runs twice in
            // one pass.
            tutorial_speed = 1.1f;
            PC.SpeedUpdate();
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKRAINBOW", 0);
        if (legend_block == 1)
        {
            LegendBlockRainbow.gameObject.SetActive(true);
            rainbow_speed = 1.25f;
            PC.SpeedUpdate();
        }
        legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKCRISTAL", 0);
        if (legend_block == 1)
        {
            LegendBlockCristal.gameObject.SetActive(true);
        }
        // Sixteen of the twenty-two blocks are required here; Cheetha, Octopus, Duck, Mouse,
        // Firefly and Cow are not checked. activeSelf reads each image's own flag, so a block
        // already active in the scene counts the same as one enabled from a saved flag above, even
        // when a parent is inactive.
        if (LegendBlockCristal.gameObject.activeSelf && LegendBlockRainbow.gameObject.activeSelf && LegendBlockTime.gameObject.activeSelf && LegendBlockDouble.gameObject.activeSelf && LegendBlockTV.gameObject.activeSelf && LegendBlockCloud.gameObject.activeSelf && LegendBlockPanda.gameObject.activeSelf && LegendBlockElephant.gameObject.activeSelf && LegendBlockHippo.gameObject.activeSelf && LegendBlockGiraffe.gameObject.activeSelf && LegendBlockSnake.gameObject.activeSelf && LegendBlockMonkey.gameObject.activeSelf && LegendBlockBird.gameObject.activeSelf && LegendBlockPenguin.gameObject.activeSelf && LegendBlockRabbit.gameObject.activeSelf && LegendBlockPig.gameObject.activeSelf)
        {
            ObscuredInt ending = ObscuredPrefs.GetInt("ENDING", 0);
            // Whenever the set is complete, the lock image is hidden and the button is enabled, on
            // every call and not only the first.
            EndingLock.gameObject.SetActive(false);
            EndingBtn.enabled = true;

            // ENDING acts as a once-only latch. When it is 0, it is set to 1 and saved before the
            // scene load, so the next time this runs with the set complete it only unlocks the
            // button instead of jumping to the ending again.
            if (ending == 0)
            {
                ObscuredPrefs.SetInt("ENDING", 1);
                ObscuredPrefs.Save();
                Application.LoadLevel("EndingScene");
            }
        }
    }
    /// <summary>
    /// Loads the ending scene with no check of its own; nothing in this method ties it to EndingBtn
    /// or to the unlock set.
    /// </summary>
    public void EndingSceneMove()
    {
        Application.LoadLevel("EndingScene");
    }

    /// <summary>
    /// Every On/Off pair below follows this shape. It toggles only one block's description image
    /// and leaves the block image and saved flag untouched, so showing a description does not
    /// depend on whether that block is unlocked.
    /// </summary>
    public void PigLegendBlockOn()
    {
        PigLegendBlockText.gameObject.SetActive(true);
    }

    public void PigLegendBlockOff()
    {
        PigLegendBlockText.gameObject.SetActive(false);
    }
    public void RabbitLegendBlockOn()
    {
        RabbitLegendBlockText.gameObject.SetActive(true);
    }

    public void RabbitLegendBlockOff()
    {
        RabbitLegendBlockText.gameObject.SetActive(false);
    }
    public void PenguinLegendBlockOn()
    {
        PenguinLegendBlockText.gameObject.SetActive(true);
    }

    public void PenguinLegendBlockOff()
    {
        PenguinLegendBlockText.gameObject.SetActive(false);
    }
    public void BirdLegendBlockOn()
    {
        BirdLegendBlockText.gameObject.SetActive(true);
    }

    public void BirdLegendBlockOff()
    {
        BirdLegendBlockText.gameObject.SetActive(false);
    }
    public void MonkeyLegendBlockOn()
    {
        MonkeyLegendBlockText.gameObject.SetActive(true);
    }

    public void MonkeyLegendBlockOff()
    {
        MonkeyLegendBlockText.gameObject.SetActive(false);
    }
    public void SnakeLegendBlockOn()
    {
        SnakeLegendBlockText.gameObject.SetActive(true);
    }

    public void SnakeLegendBlockOff()
    {
        SnakeLegendBlockText.gameObject.SetActive(false);
    }
    public void GiraffeLegendBlockOn()
    {
        GiraffeLegendBlockText.gameObject.SetActive(true);
    }

    public void GiraffeLegendBlockOff()
    {
        GiraffeLegendBlockText.gameObject.SetActive(false);
    }
    public void HippoLegendBlockOn()
    {
        HippoLegendBlockText.gameObject.SetActive(true);
    }

    public void HippoLegendBlockOff()
    {
        HippoLegendBlockText.gameObject.SetActive(false);
    }
    public void ElephantLegendBlockOn()
    {
        ElephantLegendBlockText.gameObject.SetActive(true);
    }

    public void ElephantLegendBlockOff()
    {
        ElephantLegendBlockText.gameObject.SetActive(false);
    }
    public void PandaLegendBlockOn()
    {
        PandaLegendBlockText.gameObject.SetActive(true);
    }

    public void PandaLegendBlockOff()
    {
        PandaLegendBlockText.gameObject.SetActive(false);
    }
    public void CheethaLegendBlockOn()
    {
        CheethaLegendBlockText.gameObject.SetActive(true);
    }

    public void CheethaLegendBlockOff()
    {
        CheethaLegendBlockText.gameObject.SetActive(false);
    }
    public void OctopusLegendBlockOn()
    {
        OctopusLegendBlockText.gameObject.SetActive(true);
    }

    public void OctopusLegendBlockOff()
    {
        OctopusLegendBlockText.gameObject.SetActive(false);
    }
    public void DuckLegendBlockOn()
    {
        DuckLegendBlockText.gameObject.SetActive(true);
    }

    public void DuckLegendBlockOff()
    {
        DuckLegendBlockText.gameObject.SetActive(false);
    }
    public void MouseLegendBlockOn()
    {
        MouseLegendBlockText.gameObject.SetActive(true);
    }

    public void MouseLegendBlockOff()
    {
        MouseLegendBlockText.gameObject.SetActive(false);
    }
    public void FireflyLegendBlockOn()
    {
        FireflyLegendBlockText.gameObject.SetActive(true);
    }

    public void FireflyLegendBlockOff()
    {
        FireflyLegendBlockText.gameObject.SetActive(false);
    }
    public void CowLegendBlockOn()
    {
        CowLegendBlockText.gameObject.SetActive(true);
    }

    public void CowLegendBlockOff()
    {
        CowLegendBlockText.gameObject.SetActive(false);
    }
    public void CloudLegendBlockOn()
    {
        CloudLegendBlockText.gameObject.SetActive(true);
    }

    public void CloudLegendBlockOff()
    {
        CloudLegendBlockText.gameObject.SetActive(false);
    }
    public void TVLegendBlockOn()
    {
        TVLegendBlockText.gameObject.SetActive(true);
    }

    public void TVLegendBlockOff()
    {
        TVLegendBlockText.gameObject.SetActive(false);
    }
    public void DoubleLegendBlockOn()
    {
        DoubleLegendBlockText.gameObject.SetActive(true);
    }

    public void DoubleLegendBlockOff()
    {
        DoubleLegendBlockText.gameObject.SetActive(false);
    }
    public void TimeLegendBlockOn()
    {
        TimeLegendBlockText.gameObject.SetActive(true);
    }

    public void TimeLegendBlockOff()
    {
        TimeLegendBlockText.gameObject.SetActive(false);
    }
    public void RainbowLegendBlockOn()
    {
        RainbowLegendBlockText.gameObject.SetActive(true);
    }

    public void RainbowLegendBlockOff()
    {
        RainbowLegendBlockText.gameObject.SetActive(false);
    }
    /// <summary>
    /// Cristal is the last of the twenty-two pairs. Adding a block means a new image pair, a new
    /// flag branch in LegendBlockUpdate and, if the block should gate the ending, a new term in the
    /// activeSelf condition.
    /// </summary>
    public void CristalLegendBlockOn()
    {
        CristalLegendBlockText.gameObject.SetActive(true);
    }

    public void CristalLegendBlockOff()
    {
        CristalLegendBlockText.gameObject.SetActive(false);
    }
}
