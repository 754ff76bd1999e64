/*
 * Walks the player through eight steps whose number is saved under TUTORIAL (default 1). Refresh
 * shows the instruction for the current step and, from step 9 on, hands over to the talk bubble
 * and removes itself. Update polls each frame for that step's goal and swaps the Nok button for
 * the Ok button once the goal is met. TutorialSuccess then advances the step, pays 5 crystals,
 * flies a block icon and calls Refresh again. Steps 5 to 8 rely on the static btn_touch flag
 * instead of saved values.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
public class Tutorial : MonoBehaviour {

    UIScore scoreUI;
    public GameObject TutorialPopup;
    public Text TutorialText;
    public Image TutorialOkBtn;
    public Image TutorialNokBtn;
    int tutorial_count;
    public ParentCloudScript PCS;
    TalkCtrl TC;
    public Transform create_pos;
    public Transform[] UI_BlockMove_Trans;
    public LegendBlockManager LM;
    public UIButton UB;

    /// <summary>
    /// Static, so one flag is shared by every instance; this class only clears it, in
    /// TutorialSuccess, so each step needs a fresh touch.
    /// </summary>
    public static bool btn_touch = false;

    void Awake()
    {
        // UIScore and TalkCtrl must sit on the same GameObject as this component, or these fields
        // stay null.
        scoreUI = GetComponent<UIScore>();
        TC = GetComponent<TalkCtrl>();
    }
    void Start()
    {
        Refresh();
    }
	void Refresh()
    {
        tutorial_count = ObscuredPrefs.GetInt("TUTORIAL", 1);

        if (tutorial_count == 1)
        {
            TutorialText.text = "화면을 누르고 있으면 그린이 움직입니다 \n블럭 1개를 운반하세요";
        }

        if (tutorial_count == 2)
        {
            TutorialText.text = "동물친구 메뉴를 눌러 \n핑크 블럭으로 돼지를 불러보세요~!";
        }

        if (tutorial_count == 3)
        {
            TutorialText.text = "블럭판매 메뉴를 눌러 \n블럭을 팔아 400원을 벌어보세요";
        }

        if (tutorial_count == 4)
        {
            TutorialText.text = "카트 메뉴를 눌러 \n고급 나무 카트를 구매 해 보세요";
        }

        if (tutorial_count == 5)
        {
            TutorialText.text = "교환소 메뉴를 눌러 \n회색블럭으로 교환해 보세요";
        }

        if (tutorial_count == 6)
        {
            TutorialText.text = "상점 메뉴를 눌러 \n부스터를 구매해 보세요";
        }

        if (tutorial_count == 7)
        {
            TutorialText.text = "상점 메뉴를 눌러 \n골든블럭을 구매해 보세요";
        }

        if (tutorial_count == 8)
        {
            TutorialText.text = "가끔 등장하는 \n구름을 터치해 보세요";
        }

        // Uses >= so clouds stay enabled after the tutorial too, not only while step 8 asks the
        // player to touch one.
        if (tutorial_count >= 8)
        {
            PCS.clound_on = true;
        }

        // Step 9 or above means all eight steps are done: talk starts, the popup is destroyed, and
        // disabling the component stops Update from polling.
        if (tutorial_count >= 9)
        {
            TC.talk_on = true;
            Destroy(TutorialPopup.gameObject);
            this.enabled = false;
        }




    }

    void Update()
    {

        // Each goal is only checked, never undone: once the Ok button shows, it stays until
        // TutorialSuccess resets the buttons, even if the value later drops.
        if (tutorial_count == 1)
        {
            int pink = ObscuredPrefs.GetInt("PINKCOUNT", 0);

            if (pink >= 1)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 2)
        {
            int pig = ObscuredPrefs.GetInt("PIG", 0);

            if (pig == 1)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 3)
        {
            long coin = ObscuredPrefs.GetLong("COINCOUNT", 0);

            if (coin >= 400)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }

        }

        else if (tutorial_count == 4)
        {
            int cart = ObscuredPrefs.GetInt("CART", 0);

            if (cart >= 2)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 5)
        {
            if (btn_touch==true)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 6)
        {
            if (btn_touch == true)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 7)
        {
            if (btn_touch == true)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }

        else if (tutorial_count == 8)
        {
            if (btn_touch == true)
            {
                TutorialNokBtn.gameObject.SetActive(false);
                TutorialOkBtn.gameObject.SetActive(true);
            }
        }
    }

    public void TutorialSuccess()
    {
        btn_touch = false;
        // Reads the saved step rather than the field, then adds one, e.g. 3 becomes 4 and is saved
        // before Refresh shows the step 4 text.
        tutorial_count = ObscuredPrefs.GetInt("TUTORIAL", 1);
        tutorial_count += 1;
        ObscuredPrefs.SetInt("TUTORIAL", tutorial_count);
        ObscuredPrefs.Save();
        TutorialNokBtn.gameObject.SetActive(true);
        TutorialOkBtn.gameObject.SetActive(false);
        MoveBlock(create_pos, UI_BlockMove_Trans);
        // The reward is 5 crystals per step: 12 saved becomes 17, and the new total is what
        // CristalPlus receives.
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT", 0);
        cristal += 5;
        ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
        ObscuredPrefs.Save();
        scoreUI.CristalPlus(cristal);
        // When the step reaches 9, Refresh destroys the popup and disables this component, but the
        // rest of this method still runs.
        Refresh();

        // True only after the step-8 success, which unlocks the legend block timer and opens its
        // popup.
        if (tutorial_count > 8)
        {
            ObscuredPrefs.SetInt("LEGENDBLOCKTIME", 1);
            ObscuredPrefs.Save();
            LM.LegendBlockUpdate();
            UB.LegendBlockPopupOn();
        }
    }

    /// <summary>
    /// Takes the first inactive entry among indices 0 to 4, shows it and moves it to CreatePos; if
    /// all five are active, no block is shown. Only indices up to the first inactive one are read.
    /// </summary>
    void MoveBlock(Transform CreatePos, Transform[] UIBlockMoveTrans)
    {
        //UIBlockMove SetActive가 비활성화 된 상태인 Null값이 아닌 obj를 가져옴.
        //오브젝트는 비활성화 인데 이동 연산을 하면, 이동 연산이 되지 않는 문제가 있어서, 활성화 해준 뒤, 이동 연산을 수행함.

        if (!UIBlockMoveTrans[0].gameObject.activeSelf) //List 요소 중 활성화 되지 않은 Null 값이 아닌 배열을 찾는다.
        {
            UIBlockMoveTrans[0].gameObject.SetActive(true);
            UIBlockMoveTrans[0].position = CreatePos.position;
        }
        else if (!UIBlockMoveTrans[1].gameObject.activeSelf) //List 요소 중 활성화 되지 않은 Null 값이 아닌 배열을 찾는다.
        {
            UIBlockMoveTrans[1].gameObject.SetActive(true);
            UIBlockMoveTrans[1].position = CreatePos.position;
        }
        else if (!UIBlockMoveTrans[2].gameObject.activeSelf) //List 요소 중 활성화 되지 않은 Null 값이 아닌 배열을 찾는다.
        {
            UIBlockMoveTrans[2].gameObject.SetActive(true);
            UIBlockMoveTrans[2].position = CreatePos.position;
        }
        else if (!UIBlockMoveTrans[3].gameObject.activeSelf) //List 요소 중 활성화 되지 않은 Null 값이 아닌 배열을 찾는다.
        {
            UIBlockMoveTrans[3].gameObject.SetActive(true);
            UIBlockMoveTrans[3].position = CreatePos.position;
        }
        else if (!UIBlockMoveTrans[4].gameObject.activeSelf) //List 요소 중 활성화 되지 않은 Null 값이 아닌 배열을 찾는다.
        {
            UIBlockMoveTrans[4].gameObject.SetActive(true);
            UIBlockMoveTrans[4].position = CreatePos.position;
        }

    }


}
