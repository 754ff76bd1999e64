/*
 * Produces the panda's blocks on a timer. PandaUpdate derives the static cooltime and blockCount
 * from the Panda level tables and a saved legend bonus. Awake runs it before PandaGradeUpdate
 * fills the grade sprites and evolve texts. Start launches BlockCreate, which every cooltime
 * seconds draws six distinct indices into picks. It then starts a chain of coroutines that turns
 * on up to six blocks, 0.1 seconds apart, as far as blockCount allows.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class CPandaState : MonoBehaviour
{
    public Image[] PandaGrade;
    public Image[] PandaPopupGrade;
    public Image[] PandaEvolveGrade;
    public Image[] PandaEvolveBeforePopupGrade;
    public Image[] PandaEvolveAfterPopupGrade;
    public Image PandaAfterPopup;
    public Image PandaAfterPopup2;

    public Text PandaEvolveBeforeSpd;
    public Text PandaEvolveAfterSpd;

    public Text PandaEvolveBeforePersent;
    public Text PandaEvolveAfterPersent;

    public static float cooltime = 3.3f;

    // 바로 블록이 나오는 블록
    public static float blockCount = 1f;

    // 레전드 블록의 효과 추가
    public static float legend_block_count;
    /// <summary>
    /// Both legend fields stay 0 until PandaUpdate finds the legend flag, then become 1: one second
    /// off the cooltime and one extra block.
    /// </summary>
    public static float legend_block_cooltime;

    // 블록의 수만큼 이미지를 생성(6마리 까지만)
    public GameObject[] blocks;
    /// <summary>
    /// Holds the current batch's six block indices. Each Block coroutine reads it when its step
    /// runs, so a batch drawn before a chain finishes changes which blocks the later steps show.
    /// </summary>
    int[] picks = new int[6];
    private int i;
    private int j;

    public void PandaGradeUpdate()
    {
        int grade = Panda.evolveLevel;
        // Cooltime texts subtract the evolve reduction: from the level-9 value for the current
        // state and from level 0 for the next evolve.
        PandaEvolveBeforeSpd.text = (Panda.cooltime[9] - Panda.evolveCooltime[Panda.evolveLevel]) + "초";
        PandaEvolveBeforePersent.text = (Panda.blockCount[9] + Panda.evolveBlockCount[Panda.evolveLevel]) + "개";

        if (Panda.evolveLevel < 3)
        {
            PandaEvolveAfterSpd.text = (Panda.cooltime[0] - Panda.evolveCooltime[Panda.evolveLevel + 1]) + "초";
            PandaEvolveAfterPersent.text = (Panda.blockCount[0] + Panda.evolveBlockCount[Panda.evolveLevel + 1]) + "개";
        }
        else
        {
            Destroy(PandaAfterPopup.gameObject);
            PandaAfterPopup2.gameObject.SetActive(true);
        }

        for (int i = 0; i < 4; i++)
        {
            PandaGrade[i].gameObject.SetActive(false);
            PandaPopupGrade[i].gameObject.SetActive(false);
            PandaEvolveGrade[i].gameObject.SetActive(false);
            PandaEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            PandaEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        PandaGrade[grade].gameObject.SetActive(true);
        PandaPopupGrade[grade].gameObject.SetActive(true);
        PandaEvolveGrade[grade].gameObject.SetActive(true);
        PandaEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Panda.evolveLevel < 3)
            PandaEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
    }

    public static void PandaUpdate()
    {
        int LegendEffect_PANDA = ObscuredPrefs.GetInt("LEGENDBLOCKPANDA", 0);

        if (LegendEffect_PANDA == 1)
        {
            legend_block_cooltime = 1;
            legend_block_count = 1;
        }

        // If the reductions push cooltime to 0 or below, WaitForSeconds stops waiting and a batch
        // is made every frame.
        cooltime = Panda.cooltime[Panda.level] - Panda.evolveCooltime[Panda.evolveLevel] - legend_block_cooltime;
        blockCount = Panda.blockCount[Panda.level] + Panda.evolveBlockCount[Panda.evolveLevel] + legend_block_count;
    }

    void Awake()
    {
        PandaUpdate();
        PandaGradeUpdate();
    }

    void Start()
    {
        StartCoroutine(BlockCreate());
    }

    IEnumerator BlockCreate()
    {
        while (true)
        {
            // cooltime is read anew on each pass, so a PandaUpdate call changes the interval from
            // the next wait.
            yield return new WaitForSeconds(cooltime);

            // A drawn index equal to an earlier pick steps i back so that slot is redrawn, giving
            // six distinct values in 0 to 10. blocks therefore needs at least 11 entries.
            for (i = 0; i < 6; i++)
            {
                picks[i] = UnityEngine.Random.Range(0, 11);
                for (j = 0; j < i; j++)
                {
                    if (picks[j] == picks[i])
                    {
                        i--;
                        break;
                    }
                }
            }

            StartCoroutine(BlockOne());
        }
    }

    IEnumerator BlockOne()
    {
        // Each step shows one picked block, waits 0.1 seconds and starts the next step only if
        // blockCount reaches that step's number. With blockCount 3, picks 0 to 2 appear at 0, 0.1
        // and 0.2 seconds.
        blocks[picks[0]].SetActive(true);
        yield return new WaitForSeconds(0.1f);

        if (blockCount >= 2)
            StartCoroutine(BlockTwo());
    }

    IEnumerator BlockTwo()
    {
        blocks[picks[1]].SetActive(true);
        yield return new WaitForSeconds(0.1f);

        if (blockCount >= 3)
            StartCoroutine(BlockThree());
    }

    IEnumerator BlockThree()
    {
        blocks[picks[2]].SetActive(true);
        yield return new WaitForSeconds(0.1f);

        if (blockCount >= 4)
            StartCoroutine(BlockFour());
    }

    IEnumerator BlockFour()
    {
        blocks[picks[3]].SetActive(true);
        yield return new WaitForSeconds(0.1f);

        if (blockCount >= 5)
            StartCoroutine(BlockFive());
    }

    IEnumerator BlockFive()
    {
        blocks[picks[4]].SetActive(true);
        yield return new WaitForSeconds(0.1f);

        if (blockCount >= 6)
            StartCoroutine(BlockSix());
    }

    /// <summary>
    /// Last step in the chain, so a blockCount above 6 still yields six blocks.
    /// </summary>
    IEnumerator BlockSix()
    {
        blocks[picks[5]].SetActive(true);
        yield return new WaitForSeconds(0.1f);
    }
}
