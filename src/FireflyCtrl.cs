/*
 * Moves a firefly back and forth between the toy-factory and block-factory triggers at a speed
 * derived from Firefly level data, and shows its evolve grade in the UI. The static FireflyUpdate
 * sets the shared speed, which the trigger handler reads when reversing direction.
 * FireflyGradeUpdate refreshes the grade icons and the before/after speed labels, and Awake calls
 * both once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class FireflyCtrl : MonoBehaviour
{
    Transform _transform;           //transform 컴포넌트 캐시를 저장할 변수
    Rigidbody2D _rigidbody;         //Rigidbody2D 컴포넌트 캐시를 저장할 변수

    public GameObject[] block;
    public Image[] FireflyGrade;
    public Image[] FireflyPopupGrade;

    public Image[] FireflyEvolveGrade;
    public Image[] FireflyEvolveBeforePopupGrade;
    public Image[] FireflyEvolveAfterPopupGrade;
    public Image FireflyAfterPopup;
    public Image FireflyAfterPopup2;

    public Text FireflyEvolveBeforeSpd;
    public Text FireflyEvolveAfterSpd;
    

    public static ObscuredFloat speed = 1f;
    /// <summary>
    /// Static and never reset to 1 here, so after the flag is read once the 1.2 bonus persists for
    /// the session and applies to every instance.
    /// </summary>
    public static ObscuredFloat legend_block_speed = 1f;

    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();
        FireflyUpdate();
        FireflyGradeUpdate();
    }
    public static void FireflyUpdate()
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKFIREFLY", 0);
        if (legend_block == 1)
        {
            legend_block_speed = 1.2f;
        }
        // Level speed plus evolve bonus, scaled by the legend factor; for example a sum of 2 with
        // the flag set gives 2.4.
        speed = (Firefly.speed[Firefly.level] + Firefly.evolveSpeed[Firefly.evolveLevel]) * legend_block_speed;
    }
    public void FireflyGradeUpdate()
    {        
            int grade = Firefly.evolveLevel;
            // The before label uses realSpeed at level index 9 and the after label index 0 with
            // the next evolve bonus; the after grade is shown only while evolveLevel is below 3,
            // so grade must stay in 0–3.
            FireflyEvolveBeforeSpd.text = (Firefly.realSpeed[9] + Firefly.evolveRealSpeed[Firefly.evolveLevel]).ToString() + "m/s";
            if (Firefly.evolveLevel < 3)
            {
                FireflyEvolveAfterSpd.text = (Firefly.realSpeed[0] + Firefly.evolveRealSpeed[Firefly.evolveLevel+1]).ToString() + "m/s";
                
            }
            else
            {
                FireflyAfterPopup.gameObject.SetActive(false);
                FireflyAfterPopup2.gameObject.SetActive(true);
            }
            // Hiding every grade first leaves exactly one visible per array, so each array needs
            // four entries.
            for (int i = 0; i < 4; i++)
            {
                FireflyGrade[i].gameObject.SetActive(false);
                FireflyPopupGrade[i].gameObject.SetActive(false);

                FireflyEvolveGrade[i].gameObject.SetActive(false);
                FireflyEvolveBeforePopupGrade[i].gameObject.SetActive(false);
                FireflyEvolveAfterPopupGrade[i].gameObject.SetActive(false);
            }
            FireflyGrade[grade].gameObject.SetActive(true);
            FireflyPopupGrade[grade].gameObject.SetActive(true);

            FireflyEvolveGrade[grade].gameObject.SetActive(true);
            FireflyEvolveBeforePopupGrade[grade].gameObject.SetActive(true);
            if(Firefly.evolveLevel < 3)
                FireflyEvolveAfterPopupGrade[grade+1].gameObject.SetActive(true);
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "TOYFACTORY")
        {
            _transform.localScale = new Vector2(1f,1f);
            // Unlike the duck, no lasers are toggled here; only direction and facing change.
            _rigidbody.velocity = new Vector2(speed, 0f);
        }

        else if (coll.tag == "BLOCKFACTORY")
        {
            _rigidbody.velocity = new Vector2(-speed, 0f);
            _transform.localScale = new Vector2(-1f,1f);
            // Three fair coin flips each reveal block[i] or block[i + 3], so block needs six
            // entries; none are deactivated in this handler.
            if (Random.Range(0, 2) == 0)
            {
                block[0].gameObject.SetActive(true);
            }
            else
            {
                block[3].gameObject.SetActive(true);
            }
            if (Random.Range(0, 2) == 0)
            {
                block[1].gameObject.SetActive(true);
            }
            else
            {
                block[4].gameObject.SetActive(true);
            }
            if (Random.Range(0, 2) == 0)
            {
                block[2].gameObject.SetActive(true);
            }
            else
            {
                block[5].gameObject.SetActive(true);
            }
        }
    }

}
