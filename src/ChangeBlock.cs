using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Crafting screen: two blocks of one tier plus a coin fee become one block of the next tier. Block
/// and coin counts live in ObscuredPrefs and are written back with Save() on every change.
/// </summary>
public class ChangeBlock : MonoBehaviour
{
    // 점수 읽어오기
    UIScore scoreUI;
    // 블록야적장 4월18일 0시 27분
    public Transform GrayCreatePos;
    /// <summary>
    /// Spawn point for the gray conversion animation; each tier below has its own point passed to
    /// MoveBlock.
    /// </summary>
    public Transform NavyCreatePos;
    public Transform RedCreatePos;
    public Transform BrownCreatePos;
    public Transform GreenCreatePos;
    public Transform YellowCreatePos;
    public Transform BlueCreatePos;
    public Transform PurpleCreatePos;
    public Transform WhiteCreatePos;
    public Transform BrownYellowCreatePos;
    public Transform RedOrangeCreatePos;
    public Transform WhiteYellowCreatePos;
    public Transform PinkGrayCreatePos;
    public Transform GreenRedCreatePos;
    public Transform GrayBrownCreatePos;
    public Transform CristalCreatePos;

    /// <summary>
    /// Each UI...Move array is a pool of animation objects, with the matching ...Trans array
    /// alongside. MoveBlock reads indices 0 to 4 of the GameObject array, so each needs at least
    /// five entries.
    /// </summary>
    public GameObject[] UIPinkMove;
    public Transform[] UIPinkMoveTrans;

    public GameObject[] UIGrayMove;
    public Transform[] UIGrayMoveTrans;

    public GameObject[] UIRedMove;
    public Transform[] UIRedMoveTrans;

    public GameObject[] UINavyMove;
    public Transform[] UINavyMoveTrans;

    public GameObject[] UIBrownMove;
    public Transform[] UIBrownMoveTrans;

    public GameObject[] UIYellowMove;
    public Transform[] UIYellowMoveTrans;

    public GameObject[] UIGreenMove;
    public Transform[] UIGreenMoveTrans;


    public GameObject[] UIBlueMove;
    public Transform[] UIBlueMoveTrans;


    public GameObject[] UIPurpleMove;
    public Transform[] UIPurpleMoveTrans;

    public GameObject[] UIWhiteMove;
    public Transform[] UIWhiteMoveTrans;

    public GameObject[] UIBrownYellowMove;
    public Transform[] UIBrownYellowMoveTrans;

    public GameObject[] UIRedOrangeMove;
    public Transform[] UIRedOrangeMoveTrans;

    public GameObject[] UIWhiteYellowMove;
    public Transform[] UIWhiteYellowMoveTrans;

    public GameObject[] UIPinkGrayMove;
    public Transform[] UIPinkGrayMoveTrans;

    public GameObject[] UIGreenRedMove;
    public Transform[] UIGreenRedMoveTrans;

    public GameObject[] UIGrayBrownMove;
    public Transform[] UIGrayBrownMoveTrans;

    public GameObject[] UICristalMove;
    public Transform[] UICristalMoveTrans;

    public Image MaterialPopup;

    /// <summary>
    /// Hold-to-repeat flags. The True/False methods set them from button press and release, and
    /// BlockSellUpdate polls them.
    /// </summary>
    private bool grayTrue = false;
    private bool navyTrue = false;
    private bool redTrue = false;
    private bool brownTrue = false;
    private bool greenTrue = false;
    private bool yellowTrue = false;
    private bool blueTrue = false;
    private bool purpleTrue = false;
    private bool whiteTrue = false;
    private bool brownYellowTrue = false;
    private bool redOrangeTrue = false;
    private bool whiteYellowTrue = false;
    private bool pinkGrayTrue = false;
    private bool greenRedTrue = false;
    private bool grayBrownTrue = false;

    /// <summary>
    /// Each tier has three images: the normal "convert all" button and the Yes/No confirm pair that
    /// replaces it while a confirmation is open.
    /// </summary>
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
    /// Sprites indexed by the selected tier, 0 to 14, shown in block_img for the typed-quantity
    /// conversion.
    /// </summary>
    public Sprite[] block_color;
    public Image block_img;

    public Text change_text;


    /// <summary>
    /// GameManager must exist in the scene with a UIScore component. It is looked up in Awake so
    /// scoreUI is set before any button handler can run.
    /// </summary>
    void Awake()
    {
        scoreUI = GameObject.Find("GameManager").GetComponent<UIScore>();
    }

    void Start()
    {
        // The repeat loop runs for the lifetime of this component. It does nothing until a hold
        // flag is set.
        StartCoroutine(BlockSellUpdate());
        // Passing 0 redraws the saved tier without moving the selection.
        NextBlock(0);
    }

    /// <summary>
    /// Steps the selected tier by num, usually -1 or +1, wrapping within 0 to 14, then shows its
    /// sprite and saves it. From 0, -1 gives 14; from 14, +1 gives 0.
    /// </summary>
    public void NextBlock(int num)
    {

        // The selection persists across sessions under BLOCKCHANGECOLOR and defaults to 0.
        int color = ObscuredPrefs.GetInt("BLOCKCHANGECOLOR", 0);

        color += num;

        // Wrap only handles a step of one. A larger num could leave color outside 0 to 14, and
        // then no sprite branch matches.
        if (color <= -1)
        {
            color = 14;
        }

        if (color >= 15)
        {
            color = 0;
        }

        if (color == 0)
        {
            block_img.sprite = block_color[0];
        }

        if (color == 14)
        {
            block_img.sprite = block_color[14];
        }
        else
        {
            if (color == 1)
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
        }

        // The wrapped value is saved, so DozenChange always reads an index in range after any
        // single step.
        ObscuredPrefs.SetInt("BLOCKCHANGECOLOR", color);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Converts the typed quantity for the currently selected tier. Tier index n calls the n-th
    /// ...DozenChange below, 0 being Gray.
    /// </summary>
    public void DozenChange()
    {
        int color = ObscuredPrefs.GetInt("BLOCKCHANGECOLOR", 0);

        // An empty field shows the "not enough materials" popup instead of converting.
        if (change_text.text == string.Empty)
        {
            // Turning the popup off then on restarts it, so its enable-time behaviour replays even
            // if it is already showing.
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        else
        {
            // Text that is no int, such as a sign alone or a value too large for int, reads as 0.
            int num;
            int.TryParse(change_text.text, out num);
            // Zero or negative quantities are rejected the same way as too few materials.
            if (num <= 0)
            {
                MaterialPopup.gameObject.SetActive(false);
                MaterialPopup.gameObject.SetActive(true);
            }
            else
            {
                if (color == 0)
                {
                    GrayDozenChange(num);
                }
                else if (color == 1)
                {
                    NavyDozenChange(num);
                }
                else if (color == 2)
                {
                    RedDozenChange(num);
                }
                else if (color == 3)
                {
                    BrownDozenChange(num);
                }
                else if (color == 4)
                {
                    GreenDozenChange(num);
                }
                else if (color == 5)
                {
                    YellowDozenChange(num);
                }
                else if (color == 6)
                {
                    BlueDozenChange(num);
                }
                else if (color == 7)
                {
                    PurpleDozenChange(num);
                }
                else if (color == 8)
                {
                    WhiteDozenChange(num);
                }
                else if (color == 9)
                {
                    BrownYellowDozenChange(num);
                }
                else if (color == 10)
                {
                    RedOrangeDozenChange(num);
                }
                else if (color == 11)
                {
                    WhiteYellowDozenChange(num);
                }
                else if (color == 12)
                {
                    PinkGrayDozenChange(num);
                }
                else if (color == 13)
                {
                    GreenRedDozenChange(num);
                }
                else if (color == 14)
                {
                    GrayBrownDozenChange(num);
                }
            }
        }
    }

    /// <summary>
    /// Makes _num gray blocks from 2*_num pink blocks. This tier has no coin fee, so the coin check
    /// always passes for a non-negative balance.
    /// </summary>
    public void GrayDozenChange(int _num)
    {
        //  그레이블럭 _num개 만들기

        //  핑크블럭을 2개씩 줄임
        //  그레이블럭을 1개씩 늘림
        //  코인을 0개씩 줄임

        //  만들기전 핑크블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PINKCOUNT");
        //  만들기전 그레이블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑크블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 0)
        {
            //  핑크블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 0개 빼기

            //   그레이블럭 갯수 1개씩 더하기

            _coinBlock -= 0;
            // Example: _num = 4 needs 8 pink blocks and adds 4 gray.
            _block2 += _num;
            //  핑크블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKCOUNT", _block);
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGrayMove, GrayCreatePos, UIGrayMoveTrans);

            //  UI숫자 갱신
            scoreUI.PinkBlockPlus(_block);
            // Only one animation plays whatever _num is. Totals are saved before the UI counters
            // are updated.
            scoreUI.GrayBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Fees per produced block along the chain: navy 10, red 30, brown 60, green 100, yellow 150,
    /// blue 210, purple 280, white 360, brown-yellow 450, red-orange 550, white-yellow 660,
    /// pink-gray 780, green-red 910, gray-brown 1050.
    /// </summary>
    public void NavyDozenChange(int _num)
    {
        //  만들기전 그레이블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  만들기전 네이비블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그레이블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 10L * _num)
        {
            //  그레이블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 10개씩 빼기
            _coinBlock -= 10L * _num;
            //  네이비블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block);
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UINavyMove, NavyCreatePos, UINavyMoveTrans);

            //  UI숫자 갱신
            scoreUI.GrayBlockPlus(_block);
            // Example: _num = 3 needs 6 gray blocks and 30 coins, and adds 3 navy.
            scoreUI.NavyBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same all-or-nothing rule as the tiers above. If either the blocks or the coins fall short,
    /// nothing changes and the popup shows.
    /// </summary>
    public void RedDozenChange(int _num)
    {
        //  만들기전 네이비블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  만들기전 레드블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 네이비블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 30L * _num)
        {
            //  네이비블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 30개씩 빼기
            _coinBlock -= 30L * _num;
            //  레드블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block);
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIRedMove, RedCreatePos, UIRedMoveTrans);

            //  UI숫자 갱신
            scoreUI.NavyBlockPlus(_block);
            scoreUI.RedBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void BrownDozenChange(int _num)
    {
        //  만들기전 레드블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDCOUNT");
        //  만들기전 브라운블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 레드블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 60L * _num)
        {
            //  레드블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 60개씩 빼기
            _coinBlock -= 60L * _num;
            //  브라운블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block);
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBrownMove, BrownCreatePos, UIBrownMoveTrans);

            //  UI숫자 갱신
            scoreUI.RedBlockPlus(_block);
            scoreUI.BrownBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void GreenDozenChange(int _num)
    {
        //  만들기전 브라운블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  만들기전 그린블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 브라운블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 100L * _num)
        {
            //  브라운블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 100개씩 빼기
            _coinBlock -= 100L * _num;

            //  그린블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block);
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGreenMove, GreenCreatePos, UIGreenMoveTrans);

            //  UI숫자 갱신
            scoreUI.BrownBlockPlus(_block);
            scoreUI.GreenBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void YellowDozenChange(int _num)
    {
        //  만들기전 그린블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GREENCOUNT");
        //  만들기전 옐로우블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그린블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 150L * _num)
        {
            //  그린블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 150개씩 빼기
            _coinBlock -= 150L * _num;
            //  옐로우블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block);
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIYellowMove, YellowCreatePos, UIYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenBlockPlus(_block);
            scoreUI.YellowBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void BlueDozenChange(int _num)
    {
        //  만들기전 옐로우블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  만들기전 블루블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BLUECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 옐로우블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 210L * _num)
        {
            //  옐로우블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 210개씩 빼기
            _coinBlock -= 210L * _num;
            //  블루블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block);
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBlueMove, BlueCreatePos, UIBlueMoveTrans);

            //  UI숫자 갱신
            scoreUI.YellowBlockPlus(_block);
            scoreUI.BlueBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void PurpleDozenChange(int _num)
    {
        //  만들기전 블루블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BLUECOUNT");
        //  만들기전 퍼플블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 블루블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 280L * _num)
        {
            //  블루블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 280개씩 빼기
            _coinBlock -= 280L * _num;
            //  퍼플블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block);
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIPurpleMove, PurpleCreatePos, UIPurpleMoveTrans);

            //  UI숫자 갱신
            scoreUI.BlueBlockPlus(_block);
            scoreUI.PurplePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void WhiteDozenChange(int _num)
    {
        //  만들기전 퍼플블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  만들기전 화이트블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 퍼플블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 360L * _num)
        {
            //  퍼플블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 360개씩 빼기
            _coinBlock -= 360L * _num;
            //  화이트블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block);
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIWhiteMove, WhiteCreatePos, UIWhiteMoveTrans);

            //  UI숫자 갱신
            scoreUI.PurplePlus(_block);
            scoreUI.WhitePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void BrownYellowDozenChange(int _num)
    {
        //  만들기전 화이트블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITECOUNT");
        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화이트블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 450L * _num)
        {
            //  화이트블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 450개씩 빼기
            _coinBlock -= 450L * _num;
            //  갈노랑블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBrownYellowMove, BrownYellowCreatePos, UIBrownYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhitePlus(_block);
            scoreUI.BrownYellowPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void RedOrangeDozenChange(int _num)
    {
        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  만들기전 빨오블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 갈노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 550L * _num)
        {
            //  갈노랑블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 550개씩 빼기
            _coinBlock -= 550L * _num;
            //  빨오블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block2);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIRedOrangeMove, RedOrangeCreatePos, UIRedOrangeMoveTrans);

            //  UI숫자 갱신
            scoreUI.RedOrangePlus(_block2);
            scoreUI.BrownYellowPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void WhiteYellowDozenChange(int _num)
    {
        //  만들기전 빨오블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  만들기전 화노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 빨오블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 660L * _num)
        {
            //  빨오블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 660개씩 빼기
            _coinBlock -= 660L * _num;
            //  화노랑블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIWhiteYellowMove, WhiteYellowCreatePos, UIWhiteYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block2);
            scoreUI.RedOrangePlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void PinkGrayDozenChange(int _num)
    {
        //  만들기전 화노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  만들기전 핑그블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 780L * _num)
        {
            //  화노랑블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 780개씩 빼기
            _coinBlock -= 780L * _num;
            //  핑그블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block2);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIPinkGrayMove, PinkGrayCreatePos, UIPinkGrayMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block);
            scoreUI.PinkGrayPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void GreenRedDozenChange(int _num)
    {
        //  만들기전 핑그블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  만들기전 초빨블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑그블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2L * _num && _coinBlock >= 910L * _num)
        {
            //  핑그블럭 갯수 2개씩 빼기
            _block -= 2 * _num;
            //  코인 갯수 910개씩 빼기
            _coinBlock -= 910L * _num;
            //  초빨블럭 갯수 1개씩 더하기
            _block2 += 1 * _num;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block);
            //  초빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGreenRedMove, GreenRedCreatePos, UIGreenRedMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block2);
            scoreUI.PinkGrayPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Here _block holds the product (gray-brown) and _block2 the source (green-red), the reverse
    /// of the other tiers. Keep that in mind when editing the check and the subtraction.
    /// </summary>
    public void GrayBrownDozenChange(int _num)
    {
        //  만들기전 회갈블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");
        //  만들기전 초빨블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 초빨블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block2 >= 2L * _num && _coinBlock >= 1050L * _num)
        {
            //  초빨블럭 갯수 2개씩 빼기
            _block2 -= 2 * _num;
            //  코인 갯수 1050개씩 빼기
            _coinBlock -= 1050L * _num;
            //  회갈블럭 갯수 1개씩 더하기
            _block += 1 * _num;
            //  회갈블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYBROWNCOUNT", _block);
            //  초빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGrayBrownMove, GrayBrownCreatePos, UIGrayBrownMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block2);
            scoreUI.GrayBrownPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows one conversion animation from the first inactive of five pooled objects, placed at
    /// CreatePos. If all five are still active, nothing is shown, but the counts have already
    /// changed.
    /// </summary>
    public void MoveBlock(GameObject[] UIBlockMove, Transform CreatePos, Transform[] UIBlockMoveTrans)
    {
        if (!UIBlockMove[0].activeSelf)
        {
            UIBlockMove[0].SetActive(true);
            // Slot 0 is positioned through the separate Transform array; slots 1 to 4 use their
            // own transform. Both arrays must line up for slot 0.
            UIBlockMoveTrans[0].position = CreatePos.position;
        }
        else if (!UIBlockMove[1].activeSelf)
        {
            UIBlockMove[1].SetActive(true);
            UIBlockMove[1].transform.position = CreatePos.position;
        }
        else if (!UIBlockMove[2].activeSelf)
        {
            UIBlockMove[2].SetActive(true);
            UIBlockMove[2].transform.position = CreatePos.position;
        }
        else if (!UIBlockMove[3].activeSelf)
        {
            UIBlockMove[3].SetActive(true);
            UIBlockMove[3].transform.position = CreatePos.position;
        }
        else if (!UIBlockMove[4].activeSelf)
        {
            UIBlockMove[4].SetActive(true);
            UIBlockMove[4].transform.position = CreatePos.position;
        }
    }

    /// <summary>
    /// While a hold flag is set, performs one single conversion of that tier every 0.14 s. Several
    /// held tiers each convert in the same pass, in chain order.
    /// </summary>
    IEnumerator BlockSellUpdate()
    {
        while (true)
        {
            // The wait comes first, so holding a button converts only after 0.14 s. A tap alone
            // relies on the button's own single-convert call.
            yield return new WaitForSeconds(0.14f);

            if (grayTrue)
            {
                GrayChange();
            }
            if (navyTrue)
            {
                NavyChange();
            }
            if (redTrue)
            {
                RedChange();
            }
            if (brownTrue)
            {
                BrownChange();
            }
            if (greenTrue)
            {
                GreenChange();
            }
            if (yellowTrue)
            {
                YellowChange();
            }
            if (blueTrue)
            {
                BlueChange();
            }
            if (purpleTrue)
            {
                PurpleChange();
            }
            if (whiteTrue)
            {
                WhilteChange();
            }
            if (brownYellowTrue)
            {
                BrownYellowChange();
            }
            if (redOrangeTrue)
            {
                RedOrangeChange();
            }
            if (whiteYellowTrue)
            {
                WhiteYellowChange();
            }
            if (pinkGrayTrue)
            {
                PinkGrayChange();
            }
            if (greenRedTrue)
            {
                GreenRedChange();
            }
            if (grayBrownTrue)
            {
                GrayBrownChange();
            }
        }
    }

    /// <summary>
    /// Hooked to button press and release events. Releasing sets the flag false, which ends
    /// repeating on the next poll.
    /// </summary>
    public void GrayTrue()
    {
        grayTrue = true;
    }

    public void GrayFalse()
    {
        grayTrue = false;
    }

    public void NavyTrue()
    {
        navyTrue = true;
    }

    public void NavyFalse()
    {
        navyTrue = false;
    }

    public void RedTrue()
    {
        redTrue = true;
    }

    public void RedFalse()
    {
        redTrue = false;
    }


    public void BrownTrue()
    {
        brownTrue = true;
    }

    public void BrownFalse()
    {
        brownTrue = false;
    }

    public void GreenTrue()
    {
        greenTrue = true;
    }

    public void GreenFalse()
    {
        greenTrue = false;
    }

    public void YellowTrue()
    {
        yellowTrue = true;
    }

    public void YellowFalse()
    {
        yellowTrue = false;
    }

    public void BlueTrue()
    {
        blueTrue = true;
    }

    public void BlueFalse()
    {
        blueTrue = false;
    }

    public void PurpleTrue()
    {
        purpleTrue = true;
    }

    public void PurpleFalse()
    {
        purpleTrue = false;
    }

    public void WhiteTrue()
    {
        whiteTrue = true;
    }

    public void WhiteFalse()
    {
        whiteTrue = false;
    }

    public void BrownYellowTrue()
    {
        brownYellowTrue = true;
    }

    public void BrownYellowFalse()
    {
        brownYellowTrue = false;
    }

    public void RedOrangeTrue()
    {
        redOrangeTrue = true;
    }

    public void RedOrangeFalse()
    {
        redOrangeTrue = false;
    }

    public void WhiteYellowTrue()
    {
        whiteYellowTrue = true;
    }

    public void WhiteYellowFalse()
    {
        whiteYellowTrue = false;
    }

    public void PinkGrayTrue()
    {
        pinkGrayTrue = true;
    }

    public void PinkGrayFalse()
    {
        pinkGrayTrue = false;
    }

    public void GreenRedTrue()
    {
        greenRedTrue = true;
    }

    public void GreenRedFalse()
    {
        greenRedTrue = false;
    }

    public void GrayBrownTrue()
    {
        grayBrownTrue = true;
    }

    public void GrayBrownFalse()
    {
        grayBrownTrue = false;
    }

    /// <summary>
    /// Single conversion used by taps and by the hold loop. On failure it shows the popup every
    /// 0.14 s while the button is held.
    /// </summary>
    public void GrayChange()
    {

        //  그레이블럭 한개 만들기

        //  핑크블럭을 2개씩 줄임
        //  그레이블럭을 1개씩 늘림
        //  코인을 0개씩 줄임

        //  만들기전 핑크블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PINKCOUNT");
        //  만들기전 그레이블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑크블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 0)
        {
            //  핑크블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 0개 빼기
            _coinBlock -= 0;
            //  그레이블럭 갯수 1개 더하기
            _block2 += 1;
            //  핑크블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKCOUNT", _block);
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGrayMove, GrayCreatePos, UIGrayMoveTrans);

            //  UI숫자 갱신
            scoreUI.PinkBlockPlus(_block);
            scoreUI.GrayBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);

            // During tutorial step 5, a successful gray conversion sets the tutorial's
            // button-touch flag. TUTORIAL defaults to 1 when unset.
            int tut = ObscuredPrefs.GetInt("TUTORIAL", 1);
            if (tut == 5)
            {
                Tutorial.btn_touch = true;
            }
        }
        else
        {
            //  안될 때 재료 부족창
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Plays five animations 0.05 s apart for a bulk conversion. The number shown is fixed at five,
    /// independent of how many blocks were made.
    /// </summary>
    public IEnumerator TenChange(GameObject[] gm, Transform createPos, Transform[] moveTrans)
    {
        int count = 0;

        while (count < 5)
        {
            yield return new WaitForSeconds(0.05f);
            MoveBlock(gm, createPos, moveTrans);
            count++;
        }
    }


    /// <summary>
    /// Converts every whole pair of pink blocks; an odd leftover block stays. Example: 7 pink gives
    /// 3 gray and leaves 1 pink.
    /// </summary>
    public void GrayTenChange()
    {

        //  핑크블럭 전부 그레이블럭으로 바꾸기

        //  핑크블럭을 2개씩 줄임
        //  그레이블럭을 1개씩 늘림
        //  코인을 0개씩 줄임

        //  만들기전 핑크블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PINKCOUNT");
        //  만들기전 그레이블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑크블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 0)
        {
            // count is taken before _block changes, so count / 2 is the number of pairs at the
            // start.
            int count = _block;

            //  핑크블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 0개 빼기
            _coinBlock -= 0;
            //  그레이블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  핑크블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKCOUNT", _block);
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            StartCoroutine(TenChange(UIGrayMove, GrayCreatePos, UIGrayMoveTrans));

            //  UI숫자 갱신
            scoreUI.PinkBlockPlus(_block);
            scoreUI.GrayBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
            int tut = ObscuredPrefs.GetInt("TUTORIAL", 1);
            if (tut == 5)
            {
                Tutorial.btn_touch = true;
            }
        }
        else
        {
            //  안될 때 재료 부족창
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        // The confirm pair closes whether the conversion succeeded or not.
        GrayNo();
    }

    /// <summary>
    /// Bulk conversion is all or nothing on coins. With 7 gray it needs 10 * 3 = 30 coins for 3
    /// navy, and if fewer coins are held no pair converts at all.
    /// </summary>
    public void NavyTenChange()
    {
        //  만들기전 그레이블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  만들기전 네이비블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그레이블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        // The coin requirement scales with the pair count, so a large stock can be refused even
        // when some pairs would be affordable.
        if (_block >= 2 && _coinBlock >= 10 * (count / 2))
        {
            //  그레이블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 10개씩 빼기
            _coinBlock -= 10 * (count / 2);
            //  네이비블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block);
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();


            //  블럭 만들고
            StartCoroutine(TenChange(UINavyMove, NavyCreatePos, UINavyMoveTrans));


            //  UI숫자 갱신
            scoreUI.GrayBlockPlus(_block);
            scoreUI.NavyBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }

        NavyNo();
    }


    public void RedTenChange()
    {
        //  만들기전 네이비블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  만들기전 레드블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 네이비블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 30 * (count / 2))
        {
            //  네이비블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 30개씩 빼기
            _coinBlock -= 30 * (count / 2);
            //  레드블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block);
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIRedMove, RedCreatePos, UIRedMoveTrans));

            //  UI숫자 갱신
            scoreUI.NavyBlockPlus(_block);
            scoreUI.RedBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        RedNo();
    }


    public void BrownTenChange()
    {
        //  만들기전 레드블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDCOUNT");
        //  만들기전 브라운블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 레드블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 60 * (count / 2))
        {
            //  레드블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 60개씩 빼기
            _coinBlock -= 60 * (count / 2);
            //  브라운블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block);
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIBrownMove, BrownCreatePos, UIBrownMoveTrans));

            //  UI숫자 갱신
            scoreUI.RedBlockPlus(_block);
            scoreUI.BrownBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        BrownNo();
    }

    public void GreenTenChange()
    {
        //  만들기전 브라운블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  만들기전 그린블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 브라운블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 100 * (count / 2))
        {
            //  브라운블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 100개씩 빼기
            _coinBlock -= 100 * (count / 2);
            //  그린블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block);
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIGreenMove, GreenCreatePos, UIGreenMoveTrans));

            //  UI숫자 갱신
            scoreUI.BrownBlockPlus(_block);
            scoreUI.GreenBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        GreenNo();
    }

    public void YellowTenChange()
    {
        //  만들기전 그린블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GREENCOUNT");
        //  만들기전 옐로우블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그린블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 150 * (count / 2))
        {
            //  그린블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 150개씩 빼기
            _coinBlock -= 150 * (count / 2);
            //  옐로우블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block);
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIYellowMove, YellowCreatePos, UIYellowMoveTrans));

            //  UI숫자 갱신
            scoreUI.GreenBlockPlus(_block);
            scoreUI.YellowBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        YellowNo();
    }

    public void BlueTenChange()
    {
        //  만들기전 옐로우블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  만들기전 블루블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BLUECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 옐로우블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        // The 210L literal makes this product long arithmetic.
        if (_block >= 2 && _coinBlock >= 210L * (count / 2))
        {
            //  옐로우블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 210개씩 빼기
            _coinBlock -= 210 * (count / 2);
            //  블루블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block);
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);

            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIBlueMove, BlueCreatePos, UIBlueMoveTrans));

            //  UI숫자 갱신
            scoreUI.YellowBlockPlus(_block);
            scoreUI.BlueBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        BlueNo();
    }

    public void PurpleTenChange()
    {
        //  만들기전 블루블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BLUECOUNT");
        //  만들기전 퍼플블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 블루블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 280 * (count / 2))
        {
            //  블루블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 280개씩 빼기
            _coinBlock -= 280 * (count / 2);
            //  퍼플블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block);
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIPurpleMove, PurpleCreatePos, UIPurpleMoveTrans));

            //  UI숫자 갱신
            scoreUI.BlueBlockPlus(_block);
            scoreUI.PurplePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        PurpleNo();
    }

    public void WhilteTenChange()
    {
        //  만들기전 퍼플블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  만들기전 화이트블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 퍼플블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 360 * (count / 2))
        {
            //  퍼플블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 360개씩 빼기
            _coinBlock -= 360 * (count / 2);
            //  화이트블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block);
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIWhiteMove, WhiteCreatePos, UIWhiteMoveTrans));

            //  UI숫자 갱신
            scoreUI.PurplePlus(_block);
            scoreUI.WhitePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        WhiteNo();
    }

    public void BrownYellowTenChange()
    {
        //  만들기전 화이트블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITECOUNT");
        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화이트블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 450 * (count / 2))
        {
            //  화이트블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 450개씩 빼기
            _coinBlock -= 450 * (count / 2);
            //  갈노랑블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIBrownYellowMove, BrownYellowCreatePos, UIBrownYellowMoveTrans));

            //  UI숫자 갱신
            scoreUI.WhitePlus(_block);
            scoreUI.BrownYellowPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        BrownYellowNo();
    }

    public void RedOrangeTenChange()
    {
        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  만들기전 빨오블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 갈노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 550 * (count / 2))
        {
            //  갈노랑블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 550개씩 빼기
            _coinBlock -= 550L * (count / 2);
            //  빨오블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block2);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIRedOrangeMove, RedOrangeCreatePos, UIRedOrangeMoveTrans));

            //  UI숫자 갱신
            scoreUI.RedOrangePlus(_block2);
            scoreUI.BrownYellowPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        RedOrangeNo();
    }

    public void WhiteYellowTenChange()
    {
        //  만들기전 빨오블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  만들기전 화노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 빨오블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 660 * (count / 2))
        {
            //  빨오블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 660개씩 빼기
            _coinBlock -= 660 * (count / 2);
            //  화노랑블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIWhiteYellowMove, WhiteYellowCreatePos, UIWhiteYellowMoveTrans));

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block2);
            scoreUI.RedOrangePlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        WhiteYellowNo();
    }

    public void PinkGrayTenChange()
    {
        //  만들기전 화노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  만들기전 핑그블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 780 * (count / 2))
        {
            //  화노랑블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 780개씩 빼기
            _coinBlock -= 780 * (count / 2);
            //  핑그블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block2);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIPinkGrayMove, PinkGrayCreatePos, UIPinkGrayMoveTrans));

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block);
            scoreUI.PinkGrayPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        PinkGrayNo();
    }

    /// <summary>
    /// In this method _block is the product count (GREENREDCOUNT) and _block2 the source
    /// (PINKGRAYCOUNT). The check, the pair count and the subtraction all use _block2.
    /// </summary>
    public void GreenRedTenChange()
    {
        //  만들기전 초록빨블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  만들기전 핑그블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑그블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block2;
        if (_block2 >= 2 && _coinBlock >= 910 * (count / 2))
        {
            //  핑그블럭 갯수 짝수만큼 빼기
            _block2 -= count / 2 * 2;
            //  코인 갯수 910개씩 빼기
            _coinBlock -= 910 * (count / 2);
            //  초록빨블럭 갯수 절반 더하기
            _block += count / 2;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block2);
            //  초록빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIGreenRedMove, GreenRedCreatePos, UIGreenRedMoveTrans));

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block);
            scoreUI.PinkGrayPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        GreenRedNo();
    }

    /// <summary>
    /// Converts green-red pairs into gray-brown. The fee per pair is 1050, as for a single one.
    /// </summary>
    public void GrayBrownTenChange()
    {
        //  만들기전 초빨블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  만들기전 회갈블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 초빨블럭의 수와 코인의 수가 0이상이어야 통과된다.
        int count;
        count = _block;
        if (_block >= 2 && _coinBlock >= 1050 * (count / 2))
        {
            //  초빨블럭 갯수 짝수만큼 빼기
            _block -= count / 2 * 2;
            //  코인 갯수 1050개씩 빼기
            _coinBlock -= 1050 * (count / 2);
            //  회갈블럭 갯수 절반 더하기
            _block2 += count / 2;
            //  회갈블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYBROWNCOUNT", _block2);
            //  초빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            StartCoroutine(TenChange(UIGrayBrownMove, GrayBrownCreatePos, UIGrayBrownMoveTrans));

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block);
            scoreUI.GrayBrownPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
        GrayBrownNo();
    }

    public void NavyChange()
    {

        //  네이비블럭 한개 만들기

        //  그레이블럭을 2개씩 줄임
        //  네이비블럭을 1개씩 늘림
        //  코인을 10개씩 줄임

        //  만들기전 그레이블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GRAYCOUNT");
        //  만들기전 네이비블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그레이블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 10)
        {
            //  그레이블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 10개 빼기
            _coinBlock -= 10;
            //  네이비블럭 갯수 1개 더하기
            _block2 += 1;
            //  그레이블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYCOUNT", _block);
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UINavyMove, NavyCreatePos, UINavyMoveTrans);

            //  UI숫자 갱신
            scoreUI.GrayBlockPlus(_block);
            scoreUI.NavyBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }

    }

    public void RedChange()
    {

        //  레드블럭 한개 만들기

        //  네이비블록을 2개씩 줄임
        //  레드블록을 1개씩 늘림
        //  코인을 30개씩 줄임

        //  만들기전 네이비블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("NAVYCOUNT");
        //  만들기전 레드블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 네이비블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 30)
        {
            //  네이비블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 30개 빼기
            _coinBlock -= 30;
            //  레드블럭 갯수 1개 더하기
            _block2 += 1;
            //  네이비블럭 갯수 저장
            ObscuredPrefs.SetInt("NAVYCOUNT", _block);
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIRedMove, RedCreatePos, UIRedMoveTrans);

            //  UI숫자 갱신
            scoreUI.NavyBlockPlus(_block);
            scoreUI.RedBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }

    }

    public void BrownChange()
    {

        //  브라운블럭 한개 만들기

        //  레드블록을 2개씩 줄임
        //  브라운블록을 1개씩 늘림
        //  코인을 60개씩 줄임

        //  만들기전 레드블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDCOUNT");
        //  만들기전 브라운블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 레드블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 60)
        {
            //  레드블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 60개 빼기
            _coinBlock -= 60;
            //  브라운블럭 갯수 1개 더하기
            _block2 += 1;
            //  레드블럭 갯수 저장
            ObscuredPrefs.SetInt("REDCOUNT", _block);
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBrownMove, BrownCreatePos, UIBrownMoveTrans);

            //  UI숫자 갱신
            scoreUI.RedBlockPlus(_block);
            scoreUI.BrownBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void GreenChange()
    {
        //  그린블럭 한개 만들기

        //  브라운블럭 2개씩 줄임
        //  그린블럭 1개씩 늘림
        //  코인 100개씩 줄임

        //  만들기전 브라운블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNCOUNT");
        //  만들기전 그린블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 브라운블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 100)
        {
            //  브라운블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 100개 빼기
            _coinBlock -= 100;
            //  그린블럭 갯수 1개 더하기
            _block2 += 1;
            //  브라운블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNCOUNT", _block);
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGreenMove, GreenCreatePos, UIGreenMoveTrans);

            //  UI숫자 갱신
            scoreUI.BrownBlockPlus(_block);
            scoreUI.GreenBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void YellowChange()
    {
        //  옐로우 한개 만들기

        //  그린블럭을 2개씩 줄임
        //  옐로우블럭을 1개씩 늘림
        //  코인을 150개씩 줄임

        //  만들기전 그린블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GREENCOUNT");
        //  만들기전 옐로우블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 그린블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 150)
        {
            //  그린블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 150개 빼기
            _coinBlock -= 150;
            //  옐로우블럭 갯수 1개 더하기
            _block2 += 1;
            //  그린블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENCOUNT", _block);
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIYellowMove, YellowCreatePos, UIYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenBlockPlus(_block);
            scoreUI.YellowBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void BlueChange()
    {
        //  블루블럭 한개 만들기

        //  옐로우블럭 2개씩 줄임
        //  블루블럭 1개씩 늘림
        //  코인 210개씩 줄임

        //  만들기전 옐로우블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("YELLOWCOUNT");
        //  만들기전 블루블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BLUECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 옐로우블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 210)
        {
            //  옐로우블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 210개 빼기
            _coinBlock -= 210;
            //  블루블럭 갯수 1개 더하기
            _block2 += 1;
            //  옐로우블럭 갯수 저장
            ObscuredPrefs.SetInt("YELLOWCOUNT", _block);
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBlueMove, BlueCreatePos, UIBlueMoveTrans);

            //  UI숫자 갱신
            scoreUI.YellowBlockPlus(_block);
            scoreUI.BlueBlockPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void PurpleChange()
    {
        //  퍼플블럭 한개 만들기

        //  블루블럭 2개씩 줄임
        //  퍼플블럭 1개씩 늘림
        //  코인 280개씩 줄임

        //  만들기전 블루블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BLUECOUNT");
        //  만들기전 퍼플블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 블루블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 280)
        {
            //  블루블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 280개 빼기
            _coinBlock -= 280;
            //  퍼플블럭 갯수 1개 더하기
            _block2 += 1;
            //  블루블럭 갯수 저장
            ObscuredPrefs.SetInt("BLUECOUNT", _block);
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIPurpleMove, PurpleCreatePos, UIPurpleMoveTrans);

            //  UI숫자 갱신
            scoreUI.BlueBlockPlus(_block);
            scoreUI.PurplePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void WhilteChange()
    {
        //  화이트블럭 한개 만들기

        //  퍼플블럭 2개씩 줄임
        //  화이트블럭 1개씩 늘림
        //  코인 360개씩 줄임

        //  만들기전 퍼플블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PURPLECOUNT");
        //  만들기전 화이트블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 퍼플블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 360)
        {
            //  퍼플블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 360개 빼기
            _coinBlock -= 360;
            //  화이트블럭 갯수 1개 더하기
            _block2 += 1;
            //  퍼플블럭 갯수 저장
            ObscuredPrefs.SetInt("PURPLECOUNT", _block);
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIWhiteMove, WhiteCreatePos, UIWhiteMoveTrans);

            //  UI숫자 갱신
            scoreUI.PurplePlus(_block);
            scoreUI.WhitePlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void BrownYellowChange()
    {
        //  갈노랑블럭 한개 만들기

        //  화이트블럭 2개씩 줄임
        //  갈노랑블럭 1개씩 늘림
        //  코인 450개씩 줄임

        //  만들기전 화이트블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITECOUNT");
        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화이트블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 450)
        {
            //  화이트블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 450개 빼기
            _coinBlock -= 450;
            //  갈노랑블럭 갯수 1개 더하기
            _block2 += 1;
            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _block);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIBrownYellowMove, BrownYellowCreatePos, UIBrownYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhitePlus(_block);
            scoreUI.BrownYellowPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void RedOrangeChange()
    {
        //  빨오블럭 한개 만들기

        //  갈노랑블럭 2개씩 줄임
        //  빨오블럭 1개씩 늘림
        //  코인 550개씩 줄임

        //  만들기전 갈노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("BROWNYELLOWCOUNT");
        //  만들기전 빨오블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 갈노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 550)
        {
            //  갈노랑블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 550개 빼기
            _coinBlock -= 550;
            //  빨오블럭 갯수 1개 더하기
            _block2 += 1;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block2);
            //  갈노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("BROWNYELLOWCOUNT", _block);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIRedOrangeMove, RedOrangeCreatePos, UIRedOrangeMoveTrans);

            //  UI숫자 갱신
            scoreUI.RedOrangePlus(_block2);
            scoreUI.BrownYellowPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void WhiteYellowChange()
    {
        //  화노랑블럭 한개 만들기

        //  빨오블럭 2개씩 줄임
        //  화노랑블럭 1개씩 늘림
        //  코인 660개씩 줄임

        //  만들기전 빨오블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("REDORANGECOUNT");
        //  만들기전 화노랑블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 빨오블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 660)
        {
            //  빨오블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 660개 빼기
            _coinBlock -= 660;
            //  화노랑블럭 갯수 1개 더하기
            _block2 += 1;
            //  빨오블럭 갯수 저장
            ObscuredPrefs.SetInt("REDORANGECOUNT", _block);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block2);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIWhiteYellowMove, WhiteYellowCreatePos, UIWhiteYellowMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block2);
            scoreUI.RedOrangePlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void PinkGrayChange()
    {
        //  핑그블럭 한개 만들기

        //  화노랑블럭 2개씩 줄임
        //  핑그블럭 1개씩 늘림
        //  코인 780개씩 줄임

        //  만들기전 화노랑블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("WHITEYELLOWCOUNT");
        //  만들기전 핑크그레이블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화노랑블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 780)
        {
            //  화노랑블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 780개 빼기
            _coinBlock -= 780;
            //  핑그블럭 갯수 1개 더하기
            _block2 += 1;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block2);
            //  화노랑블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITEYELLOWCOUNT", _block);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIPinkGrayMove, PinkGrayCreatePos, UIPinkGrayMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhiteYellowPlus(_block);
            scoreUI.PinkGrayPlus(_block2);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void GreenRedChange()
    {
        //  초빨블럭 한개 만들기

        //  핑그블럭 2개씩 줄임
        //  초빨블럭 1개씩 늘림
        //  코인 910개씩 줄임

        //  만들기전 핑그블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("PINKGRAYCOUNT");
        //  만들기전 초빨블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 핑그블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block >= 2 && _coinBlock >= 910)
        {
            //  핑그블럭 갯수 2개 빼기
            _block -= 2;
            //  코인 갯수 910개 빼기
            _coinBlock -= 910;
            //  초빨블럭 갯수 1개 더하기
            _block2 += 1;
            //  핑그블럭 갯수 저장
            ObscuredPrefs.SetInt("PINKGRAYCOUNT", _block);
            //  초빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGreenRedMove, GreenRedCreatePos, UIGreenRedMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block2);
            scoreUI.PinkGrayPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    public void GrayBrownChange()
    {
        //  회갈블럭 한개 만들기

        //  초빨블럭 2개씩 줄임
        //  회갈블럭 1개씩 늘림
        //  코인 1050개씩 줄임

        //  만들기전 회갈블럭 갯수 가져옴
        int _block = ObscuredPrefs.GetInt("GRAYBROWNCOUNT");
        //  만들기전 초빨블럭 갯수 가져옴
        int _block2 = ObscuredPrefs.GetInt("GREENREDCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 초빨블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_block2 >= 2 && _coinBlock >= 1050)
        {
            //  초빨블럭 갯수 2개 빼기
            _block2 -= 2;
            //  코인 갯수 1050개 빼기
            _coinBlock -= 1050;
            //  회갈블럭 갯수 1개 더하기
            _block += 1;
            //  회갈블럭 갯수 저장
            ObscuredPrefs.SetInt("GRAYBROWNCOUNT", _block);
            //  초빨블럭 갯수 저장
            ObscuredPrefs.SetInt("GREENREDCOUNT", _block2);

            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UIGrayBrownMove, GrayBrownCreatePos, UIGrayBrownMoveTrans);

            //  UI숫자 갱신
            scoreUI.GreenRedPlus(_block2);
            scoreUI.GrayBrownPlus(_block);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Crystal costs 100 white blocks and 10000 coins per conversion, outside the pair chain. One
    /// call makes exactly one crystal.
    /// </summary>
    public void CristalChange()
    {
        //  만들기전 화이트블럭 갯수 가져옴
        int _whiteBlock = ObscuredPrefs.GetInt("WHITECOUNT");
        //  만들기전 크리스탈블럭 갯수 가져옴
        int _cristalBlock = ObscuredPrefs.GetInt("CRISTALCOUNT");
        //  코인 갯수 가져옴
        long _coinBlock = ObscuredPrefs.GetLong("COINCOUNT");

        //  1번째 if문에서는 화이트블럭의 수와 코인의 수가 0이상이어야 통과된다.
        if (_whiteBlock >= 100 && _coinBlock >= 10000)
        {
            //  화이트블럭 갯수 100개 빼기
            _whiteBlock -= 100;
            //  코인 갯수 10000개 빼기
            _coinBlock -= 10000;
            //  크리스탈블럭 갯수 1개 더하기
            _cristalBlock += 1;

            //  화이트블럭 갯수 저장
            ObscuredPrefs.SetInt("WHITECOUNT", _whiteBlock);
            //  크리스탈블럭 갯수 저장
            ObscuredPrefs.SetInt("CRISTALCOUNT", _cristalBlock);
            //  코인 갯수 저장
            ObscuredPrefs.SetLong("COINCOUNT", _coinBlock);
            //  저장
            ObscuredPrefs.Save();

            //  블럭 만들고
            MoveBlock(UICristalMove, CristalCreatePos, UICristalMoveTrans);

            //  UI숫자 갱신
            scoreUI.WhitePlus(_whiteBlock);
            scoreUI.CristalPlus(_cristalBlock);
            scoreUI.CoinPlus(_coinBlock);
        }
        else
        {
            MaterialPopup.gameObject.SetActive(false);
            MaterialPopup.gameObject.SetActive(true);
        }
    }

    // 그레이 Yes No 누르기
    public void GrayYesNo()
    {
        // Opening a confirmation hides the "convert all" button and shows Yes/No. Yes calls the
        // ...TenChange method, which then restores the button through the matching ...No.
        Gray_Orignal.gameObject.SetActive(false);
        Gray_Yes.gameObject.SetActive(true);
        Gray_No.gameObject.SetActive(true);
    }

    /// <summary>
    /// Restores the normal button. Called by the No button and at the end of GrayTenChange.
    /// </summary>
    public void GrayNo()
    {
        Gray_Yes.gameObject.SetActive(false);
        Gray_No.gameObject.SetActive(false);
        Gray_Orignal.gameObject.SetActive(true);
    }

    // 네이비 Yes No 누르기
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

    // 레드 Yes No 누르기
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

    // 브라운 Yes No 누르기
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

    // 그린 Yes No 누르기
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

    // 옐로우 Yes No 누르기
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

    // 블루 Yes No 누르기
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

    // 퍼플 Yes No 누르기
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

    // 화이트 Yes No 누르기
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

    // 브라운옐로우 Yes No 누르기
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

    // 레드오렌지 Yes No 누르기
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

    // 화이트옐로우 Yes No 누르기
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

    // 핑크그레이 Yes No 누르기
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

    // 그린레드 Yes No 누르기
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

    // 회갈 Yes No 누르기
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
}
