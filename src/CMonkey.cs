/*
 * Drives the monkey that shuttles between the toy factory and the block factory, turning around on
 * each trigger. At the block factory it switches on one of its block objects. MonkeyUpdate fills
 * the static speed and persent from the Monkey level and evolve tables plus a saved legend bonus.
 * Awake runs it before MonkeyGradeUpdate, which shows the grade sprites and before/after evolve
 * stats. The trigger handler reads the static speed on every turn, so a later MonkeyUpdate call
 * takes effect at the next factory.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class CMonkey : MonoBehaviour
{
    private Rigidbody2D _rigidbody;
    private Transform _transform;

    // 원숭이의 특징
    public GameObject _laser;
    public GameObject[] _blocks;

    public Image[] MonkeyGrade;
    public Image[] MonkeyPopupGrade;
    public Image[] MonkeyEvolveGrade;
    public Image[] MonkeyEvolveBeforePopupGrade;
    public Image[] MonkeyEvolveAfterPopupGrade;
    public Image MonkeyAfterPopup;
    public Image MonkeyAfterPopup2;

    public Text MonkeyEvolveBeforeSpd;
    public Text MonkeyEvolveAfterSpd;

    public Text MonkeyEvolveBeforePersent;
    public Text MonkeyEvolveAfterPersent;
    // 원숭이 블록 생산율
    public static ObscuredInt persent = 20;
    // 원숭이 스피드
    public static ObscuredFloat speed = 11f;
    public static ObscuredFloat legend_block_speed = 1f;
    public static ObscuredInt legend_block_persent = 0;

    /// <summary>
    /// evolveLevel 0 to 3 picks one sprite per array. At level 3 there is no next grade, so the
    /// after popup is destroyed and its alternative shown instead.
    /// </summary>
    public void MonkeyGradeUpdate()
    {
        int grade = Monkey.evolveLevel;
        MonkeyEvolveBeforeSpd.text = (Monkey.realSpeed[9] + Monkey.evolveRealSpeed[Monkey.evolveLevel]) + "m/s";
        MonkeyEvolveBeforePersent.text = (Monkey.persent[9] + Monkey.evolvePersent[Monkey.evolveLevel]) + "%";

        if (Monkey.evolveLevel < 3)
        {
            MonkeyEvolveAfterSpd.text = (Monkey.realSpeed[0] + Monkey.evolveRealSpeed[Monkey.evolveLevel + 1]) + "m/s";
            MonkeyEvolveAfterPersent.text = (Monkey.persent[0] + Monkey.evolvePersent[Monkey.evolveLevel + 1]) + "%";
        }

        else
        {
            Destroy(MonkeyAfterPopup.gameObject);
            MonkeyAfterPopup2.gameObject.SetActive(true);
        }


        for (int i = 0; i < 4; i++)
        {
            MonkeyGrade[i].gameObject.SetActive(false);
            MonkeyPopupGrade[i].gameObject.SetActive(false);
            MonkeyEvolveGrade[i].gameObject.SetActive(false);
            MonkeyEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            MonkeyEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }
        MonkeyGrade[grade].gameObject.SetActive(true);
        MonkeyPopupGrade[grade].gameObject.SetActive(true);
        MonkeyEvolveGrade[grade].gameObject.SetActive(true);
        MonkeyEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Monkey.evolveLevel < 3)
            MonkeyEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
    }

    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();
        MonkeyUpdate();
        MonkeyGradeUpdate();
    }

    public static void MonkeyUpdate()
    {
        // A legend flag of 1 multiplies speed by 1.1 and adds 4 to the chance; table speed 10 plus
        // evolve bonus 1 becomes 11 × 1.1 = 12.1.
        int MonkeyLegend = ObscuredPrefs.GetInt("LEGENDBLOCKMONKEY", 0);
        if (MonkeyLegend == 1)
        {
            legend_block_speed = 1.1f;
            legend_block_persent = 4;
        }
        speed = (Monkey.speed[Monkey.level] + Monkey.evolveSpeed[Monkey.evolveLevel]) * legend_block_speed;
        persent = (Monkey.persent[Monkey.level] + Monkey.evolvePersent[Monkey.evolveLevel] + legend_block_persent);
    }
    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.tag)
        {
            case "TOYFACTORY":
                // Heads right with a positive x scale and the laser hidden; the block factory case
                // mirrors all three.
                _rigidbody.velocity = new Vector2(speed, 0);
                _transform.localScale = new Vector2(0.9f, 0.9f);
                _laser.SetActive(false);
                break;

            case "BLOCKFACTORY":
                _rigidbody.velocity = new Vector2(-speed, 0);
                _transform.localScale = new Vector2(-0.9f, 0.9f);
                _laser.SetActive(true);

                // Range(0, 101) yields 0 to 100, so with persent 20, block 0 appears for 20 of 101
                // values (0 to 19). Otherwise block 1 or 2 is chosen evenly, since the top of
                // Range(1, 3) is excluded.
                int spawn = Random.Range(0, 101);
                if (spawn < persent)
                {
                    _blocks[0].SetActive(true);
                }
                else
                {
                    int ran = Random.Range(1, 3);
                    _blocks[ran].SetActive(true);
                }
                break;
        }
    }
}
