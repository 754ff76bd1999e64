/*
 * Drives the penguin that shuttles between the toy factory and the block factory, and sets how
 * many block slots it carries. Awake finds five tagged slot transforms into static fields and
 * hides slots 2 to 5. It then runs PenguinUpdate, which sets the static speed and blockCount from
 * the Penguin tables and a saved legend bonus, and re-shows the slots that blockCount covers.
 * PenguinGradeUpdate runs last for the grade sprites and texts. At the block factory the penguin
 * turns back, moves each shown slot to one fixed point and switches on one block from each of five
 * pairs.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class CPenguinState : MonoBehaviour
{
    private Rigidbody2D _rigidbody;
    private Transform _transform;

    // 펭귄의 특징
    public GameObject[] _blocks;

    public Image[] PenguinGrade;
    public Image[] PenguinPopupGrade;
    public Image[] PenguinEvolveGrade;
    public Image[] PenguinEvolveBeforePopupGrade;
    public Image[] PenguinEvolveAfterPopupGrade;
    public Image PenguinAfterPopup;
    public Image PenguinAfterPopup2;

    public Text PenguinEvolveBeforeSpd;
    public Text PenguinEvolveAfterSpd;

    public Text PenguinEvolveBeforePersent;
    public Text PenguinEvolveAfterPersent;

    /// <summary>
    /// Shared slot transforms. PenguinUpdate dereferences slots 2 to 5, so it must not run before
    /// an Awake has filled them.
    /// </summary>
    public static Transform penguinBlock = null;
    public static Transform penguinBlock2 = null;
    public static Transform penguinBlock3 = null;
    public static Transform penguinBlock4 = null;
    public static Transform penguinBlock5 = null;

    public static ObscuredFloat speed = 10f;

    // 펭귄 블록 생산 갯수
    public static ObscuredFloat blockCount = 1f;

    public static ObscuredFloat legend_block_speed = 1f;
    public static ObscuredInt legend_block_count = 0;

    /// <summary>
    /// evolveLevel 0 to 3 picks one sprite per array. Before texts use level 9 of the tables with
    /// the current evolve bonus; after texts use level 0 with the next one.
    /// </summary>
    public void PenguinGradeUpdate()
    {
        int grade = Penguin.evolveLevel;
        PenguinEvolveBeforeSpd.text = (Penguin.realSpeed[9] + Penguin.evolveRealSpeed[Penguin.evolveLevel]) + "m/s";
        PenguinEvolveBeforePersent.text = (Penguin.blockCount[9] + Penguin.evolveBlockCount[Penguin.evolveLevel]) + "개";

        if (Penguin.evolveLevel < 3)
        {
            PenguinEvolveAfterSpd.text = (Penguin.realSpeed[0] + Penguin.evolveRealSpeed[Penguin.evolveLevel + 1]) + "m/s";
            PenguinEvolveAfterPersent.text = (Penguin.blockCount[0] + Penguin.evolveBlockCount[Penguin.evolveLevel + 1]) + "개";
        }
        else
        {
            Destroy(PenguinAfterPopup.gameObject);
            PenguinAfterPopup2.gameObject.SetActive(true);
        }

        for (int i = 0; i < 4; i++)
        {
            PenguinGrade[i].gameObject.SetActive(false);
            PenguinPopupGrade[i].gameObject.SetActive(false);
            PenguinEvolveGrade[i].gameObject.SetActive(false);
            PenguinEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            PenguinEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        PenguinGrade[grade].gameObject.SetActive(true);
        PenguinPopupGrade[grade].gameObject.SetActive(true);
        PenguinEvolveGrade[grade].gameObject.SetActive(true);
        PenguinEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Penguin.evolveLevel < 3)
            PenguinEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
    }

    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();

        // FindWithTag returns only active objects, so these lookups come before the slots are
        // hidden below.
        penguinBlock = GameObject.FindWithTag("PENGUINBLOCKPOS").GetComponent<Transform>();
        penguinBlock2 = GameObject.FindWithTag("PENGUINBLOCKPOS2").GetComponent<Transform>();
        penguinBlock3 = GameObject.FindWithTag("PENGUINBLOCKPOS3").GetComponent<Transform>();
        penguinBlock4 = GameObject.FindWithTag("PENGUINBLOCKPOS4").GetComponent<Transform>();
        penguinBlock5 = GameObject.FindWithTag("PENGUINBLOCKPOS5").GetComponent<Transform>();

        penguinBlock2.gameObject.SetActive(false);
        penguinBlock3.gameObject.SetActive(false);
        penguinBlock4.gameObject.SetActive(false);
        penguinBlock5.gameObject.SetActive(false);

        // Runs after the slots are hidden, so only the slots that blockCount covers end up shown.
        PenguinUpdate();
        PenguinGradeUpdate();

    }

    public static void PenguinUpdate()
    {
        int LegendEffect_PENGUIN = ObscuredPrefs.GetInt("LEGENDBLOCKPENGUIN", 0);

        if (LegendEffect_PENGUIN == 1)
        {
            // The legend bonus multiplies speed by 1.2 and adds one block. A table count of 2 plus
            // evolve 1 plus legend 1 gives 4, showing slots 2, 3 and 4.
            legend_block_speed = 1.2f;
            legend_block_count = 1;
        }

        speed = (Penguin.speed[Penguin.level] + Penguin.evolveSpeed[Penguin.evolveLevel]) * legend_block_speed;
        blockCount = Penguin.blockCount[Penguin.level] + Penguin.evolveBlockCount[Penguin.evolveLevel] + legend_block_count;

        // Slots are only switched on here, never off, so a lower blockCount in a later call leaves
        // earlier slots shown.
        if (blockCount >= 2)
            penguinBlock2.gameObject.SetActive(true);

        if (blockCount >= 3)
            penguinBlock3.gameObject.SetActive(true);

        if (blockCount >= 4)
            penguinBlock4.gameObject.SetActive(true);

        if (blockCount >= 5)
            penguinBlock5.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only the two factory tags act; a trigger with any other tag leaves velocity and facing
    /// unchanged.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.tag)
        {
            case "TOYFACTORY":
                _transform.localScale = new Vector2(0.9f, 0.9f);
                // Faces right and moves right at the static speed last set by PenguinUpdate.
                _rigidbody.velocity = new Vector2(speed, 0);
                break;

            case "BLOCKFACTORY":
                _rigidbody.velocity = new Vector2(-speed, 0);
                // Slot 1 is always moved; the other slots move only while shown, all to the same
                // world point (3, 1.8).
                penguinBlock.position = new Vector2(3f, 1.8f);
                if (penguinBlock2.gameObject.activeSelf)
                {
                    penguinBlock2.position = new Vector2(3f, 1.8f);
                }

                if (penguinBlock3.gameObject.activeSelf)
                {
                    penguinBlock3.position = new Vector2(3f, 1.8f);
                }

                if (penguinBlock4.gameObject.activeSelf)
                {
                    penguinBlock4.position = new Vector2(3f, 1.8f);
                }

                if (penguinBlock5.gameObject.activeSelf)
                {
                    penguinBlock5.position = new Vector2(3f, 1.8f);
                }

                // Each pair below picks one of two blocks evenly, since Range(0, 2) yields 0 or 1.
                // All five pairs run whatever blockCount is, so _blocks needs ten entries.
                _transform.localScale = new Vector2(-0.9f, 0.9f);

                // 하나의 블록 X
                if (Random.Range(0, 2) == 0)
                {
                    _blocks[0].SetActive(true);
                }
                else
                {
                    _blocks[1].SetActive(true);
                }

                // 2개
                if (Random.Range(0, 2) == 0)
                {
                    _blocks[2].SetActive(true);
                }
                else
                {
                    _blocks[3].SetActive(true);
                }

                // 3개
                if (Random.Range(0, 2) == 0)
                {
                    _blocks[4].SetActive(true);
                }
                else
                {
                    _blocks[5].SetActive(true);
                }

                // 4개
                if (Random.Range(0, 2) == 0)
                {
                    _blocks[6].SetActive(true);
                }
                else
                {
                    _blocks[7].SetActive(true);
                }

                // 5개
                if (Random.Range(0, 2) == 0)
                {
                    _blocks[8].SetActive(true);
                }
                else
                {
                    _blocks[9].SetActive(true);
                }
                break;
        }
    }
}
