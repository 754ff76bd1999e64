/*
 * Runs a periodic sun event that turns 10 crystals into a random block reward. Start launches
 * CreateSun, which shows the sun object every 200 seconds when the BIRD flag is 1; SunTouch opens
 * the popup and plays its move animation. SunResult checks and spends the crystals before calling
 * Result. Result picks one of 16 block kinds, adds SUNPRICE (default 100) to that kind's saved
 * count, pushes the new total to the score UI, starts a ChangeBlock fly animation and saves.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class SunManager : MonoBehaviour
{
    public GameObject sun;
    public UIScore UIScoreScripts;
    public UIButton UIButtonScripts;
    public ChangeBlock CB;
    public UIScore scoreUI;
    public GameObject sun_popup;
    public GameObject sun_result_popup;
    public Animator sun_move_anim;
    public GameObject[] block;
    public Text block_text;
    public Transform[] CreatePos;

    public void SunTouch()
    {
        // Closes any other popup first so only the sun popup is shown.
        UIButtonScripts.AllPopupOff();
        sun_popup.gameObject.SetActive(true);
        sun_move_anim.SetTrigger("isMove");
    }

    public void SunResult()
    {
        int crist_count = ObscuredPrefs.GetInt("CRISTALCOUNT");

        // Costs exactly 10: with 25 crystals, 15 is saved, and 15 (the new total rather than the
        // 10 spent) is passed to CristalPlus.
        if(crist_count >= 10)
        {
            crist_count -= 10;
            ObscuredPrefs.SetInt("CRISTALCOUNT", crist_count);
            ObscuredPrefs.Save();
            UIScoreScripts.CristalPlus(crist_count);
            UIButtonScripts.AllPopupOff();
            sun_result_popup.gameObject.SetActive(true);
            // The reward is granted only on this branch, after the crystal deduction has been
            // saved.
            Result();
        }
        else
        {
            UIButtonScripts.MaterialShortagePopup();
        }

    }
    
    public void Result()
    {
        int sun_price = ObscuredPrefs.GetInt("SUNPRICE", 100);
        // Random.Range with int arguments excludes the upper bound, giving 0 to 15, one value per
        // branch below; block must hold at least 16 entries.
        int rndResult = Random.Range(0,16);

        // Hides every reward image, including any left on from an earlier draw, so only the chosen
        // one is visible.
        for(int i = 0; i <16; i++)
        {
            block[i].gameObject.SetActive(false);
        }

        block[rndResult].gameObject.SetActive(true);

        // Each branch follows the same steps for one saved key: e.g. rndResult 3, SUNPRICE 100 and
        // REDCOUNT 40 give 140, which goes to RedBlockPlus and back into REDCOUNT.
        if (rndResult == 0)
        {

            int result = ObscuredPrefs.GetInt("PINKCOUNT");

            result += sun_price;

            scoreUI.PinkBlockPlus(result);
            ObscuredPrefs.SetInt("PINKCOUNT", result);

            // Every branch starts its animation at CreatePos[0]; indices 0 to 13 pass
            // UIGrayMoveTrans as the last argument, while 14 and 15 pass their own transform sets.
            StartCoroutine(CB.TenChange(CB.UIPinkMove, CreatePos[0], CB.UIGrayMoveTrans));

        }

        if (rndResult == 1)
        {

            int result = ObscuredPrefs.GetInt("GRAYCOUNT");

            result += sun_price;

            scoreUI.GrayBlockPlus(result);
            ObscuredPrefs.SetInt("GRAYCOUNT", result);

            StartCoroutine(CB.TenChange(CB.UIGrayMove, CreatePos[0], CB.UIGrayMoveTrans));

        }

        if (rndResult == 2)
        {

            int result = ObscuredPrefs.GetInt("NAVYCOUNT");

            result += sun_price;

            scoreUI.NavyBlockPlus(result);
            ObscuredPrefs.SetInt("NAVYCOUNT", result);


            StartCoroutine(CB.TenChange(CB.UINavyMove, CreatePos[0], CB.UIGrayMoveTrans));

        }

		if (rndResult == 3)
		{

			int result = ObscuredPrefs.GetInt("REDCOUNT");

			result += sun_price;

			scoreUI.RedBlockPlus(result);
			ObscuredPrefs.SetInt("REDCOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIRedMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 4)
		{

			int result = ObscuredPrefs.GetInt("BROWNCOUNT");

			result += sun_price;

			scoreUI.BrownBlockPlus(result);
			ObscuredPrefs.SetInt("BROWNCOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIBrownMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 5)
		{

			int result = ObscuredPrefs.GetInt("GREENCOUNT");

			result += sun_price;

			scoreUI.GreenBlockPlus(result);
			ObscuredPrefs.SetInt("GREENCOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIGreenMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 6)
		{

			int result = ObscuredPrefs.GetInt("YELLOWCOUNT");

			result += sun_price;

			scoreUI.YellowBlockPlus(result);
			ObscuredPrefs.SetInt("YELLOWCOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIYellowMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 7)
		{

			int result = ObscuredPrefs.GetInt("BLUECOUNT");

			result += sun_price;

			scoreUI.BlueBlockPlus(result);
			ObscuredPrefs.SetInt("BLUECOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIBlueMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 8)
		{

			int result = ObscuredPrefs.GetInt("PURPLECOUNT");

			result += sun_price;

			scoreUI.PurplePlus(result);
			ObscuredPrefs.SetInt("PURPLECOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIPurpleMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 9)
		{

			int result = ObscuredPrefs.GetInt("WHITECOUNT");

			result += sun_price;

			scoreUI.WhitePlus(result);
			ObscuredPrefs.SetInt("WHITECOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIWhiteMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 10)
		{

			int result = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");

			result += sun_price;

			scoreUI.BrownYellowPlus(result);
			ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", result);

			StartCoroutine(CB.TenChange(CB.UIBrownYellowMove, CreatePos[0], CB.UIGrayMoveTrans));


		}

		if (rndResult == 11)
		{

			int result = ObscuredPrefs.GetInt("REDORANGECOUNT");

			result += sun_price;

			scoreUI.RedOrangePlus(result);
			ObscuredPrefs.SetInt("REDORANGECOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIRedOrangeMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 12)
		{

			int result = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");

			result += sun_price;

			scoreUI.WhiteYellowPlus(result);
			ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", result);


			StartCoroutine(CB.TenChange(CB.UIWhiteYellowMove, CreatePos[0], CB.UIGrayMoveTrans));

		}

		if (rndResult == 13)
		{

			int result = ObscuredPrefs.GetInt("PINKGRAYCOUNT");

			result += sun_price;

			scoreUI.PinkGrayPlus(result);
			ObscuredPrefs.SetInt("PINKGRAYCOUNT", result);

			StartCoroutine(CB.TenChange(CB.UIPinkGrayMove, CreatePos[0], CB.UIGrayMoveTrans));


		}

		if (rndResult == 14)
		{

			int result = ObscuredPrefs.GetInt("GREENREDCOUNT");

			result += sun_price;

			scoreUI.GreenRedPlus(result);
			ObscuredPrefs.SetInt("GREENREDCOUNT", result);

			StartCoroutine(CB.TenChange(CB.UIGreenRedMove, CreatePos[0], CB.UIGreenRedMoveTrans));


		}

		if (rndResult == 15)
		{

			int result = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");

			result += sun_price;

			scoreUI.GrayBrownPlus(result);
			ObscuredPrefs.SetInt("GRAYBROWNCOUNT", result);

			StartCoroutine(CB.TenChange(CB.UIGrayBrownMove, CreatePos[0], CB.UIGrayBrownMoveTrans));


		}
        
        // One Save after the chosen branch commits its increment to storage.
        ObscuredPrefs.Save();

        // Shows the amount added, e.g. +100 with the default price, whichever block was drawn.
        block_text.text = "+" + sun_price;


    }

    void Start()
    {
        StartCoroutine(CreateSun());
    }

    IEnumerator CreateSun()
    {
        while(true)
        {
            // The wait comes first, so no sun appears in the first 200 seconds after Start.
            yield return new WaitForSeconds(200f);

            // The sun event stays off until the BIRD flag is 1; the loop keeps checking every 200
            // seconds either way.
            int OnBird = ObscuredPrefs.GetInt("BIRD", 0);

            if((OnBird == 1))
            {

                // An already visible sun is left alone, so a new cycle never restarts one the
                // player has not touched.
                if (!(sun.gameObject.activeSelf))
                {
                    sun.gameObject.SetActive(false);
                    sun.gameObject.SetActive(true);
                }

            }

        }
    }

}
