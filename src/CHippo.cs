/*
 * Keeps the hippo's block count and stone sequence. HippoUpdate derives the static blockCount from
 * the Hippo level and evolve tables, HippoGradeUpdate shows the matching grade sprites and evolve
 * texts, and Start runs both once. Each StoneBlockRemove call advances a three-step counter that
 * fades stones in. The third step fades all three out and starts StoneBlockActive, which turns on
 * a random run of Block objects.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CHippo : MonoBehaviour
{
    // 성장 등급 스프라이트
    public Image[] HippoGrade;
    public Image[] HippoPopupGrade;
    public Image[] HippoEvolveGrade;
    public Image[] HippoEvolveBeforePopupGrade;
    public Image[] HippoEvolveAfterPopupGrade;
    public Image HippoAfterPopup;
    public Image HippoAfterPopup2;

    public Text HippoEvolveBeforePersent;
    public Text HippoEvolveAfterPersent;

    // 바로 독이 나오는 블록
    public static float blockCount = 1f;

    // 독 관련
    public GameObject[] Block;
    SpriteRenderer stone_block0;
    SpriteRenderer stone_block1;
    SpriteRenderer stone_block2;

    public GameObject[] stoneBlock;
    ObscuredInt count = 0;

    /// <summary>
    /// Caches the first three stoneBlock renderers for StoneBlockRemove, so stoneBlock needs at
    /// least three entries.
    /// </summary>
    void Awake()
    {
        stone_block0 = stoneBlock[0].GetComponent<SpriteRenderer>();
        stone_block1 = stoneBlock[1].GetComponent<SpriteRenderer>();
        stone_block2 = stoneBlock[2].GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Hippo.evolveLevel must be 0 to 3, since it indexes four-entry sprite arrays and, below 3,
    /// the next entry too. The before text pairs the level-9 count with the current evolve bonus;
    /// the after text pairs level 0 with the next bonus.
    /// </summary>
    public void HippoGradeUpdate()
    {
        int grade = Hippo.evolveLevel;
        HippoEvolveBeforePersent.text = (Hippo.blockCount[9] + Hippo.evolveBlockCount[Hippo.evolveLevel])+" ~ 6개";

        if (Hippo.evolveLevel < 3)
        {
            HippoEvolveAfterPersent.text = (Hippo.blockCount[0] + Hippo.evolveBlockCount[Hippo.evolveLevel + 1]).ToString() + " ~ 6개";
        }

        else
        {
            Destroy(HippoAfterPopup.gameObject);
            HippoAfterPopup2.gameObject.SetActive(true);
        }

        for (int i = 0; i < 4; i++)
        {
            HippoGrade[i].gameObject.SetActive(false);
            HippoPopupGrade[i].gameObject.SetActive(false);
            HippoEvolveGrade[i].gameObject.SetActive(false);
            HippoEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            HippoEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        HippoGrade[grade].gameObject.SetActive(true);
        HippoPopupGrade[grade].gameObject.SetActive(true);
        HippoEvolveGrade[grade].gameObject.SetActive(true);
        HippoEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Hippo.evolveLevel < 3)
            HippoEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
    }

    public static void HippoUpdate()
    {
        blockCount = Hippo.trueBlockCount[Hippo.level] - Hippo.evolveBlockCount[Hippo.evolveLevel];
    }

    void Start()
    {
        HippoUpdate();
        HippoGradeUpdate();
    }

    public void StoneBlockRemove()
    {
        count++;

        if (count == 1)
        {
            stone_block1.DOFade(1, 0.5f);

            // With the hippo legend flag saved as 1, count jumps to 2, so the next call goes
            // straight to the third step and stone_block2 is never faded in.
            int HippoLegend = ObscuredPrefs.GetInt("LEGENDBLOCKHIPPO", 0);
            if (HippoLegend == 1)
            {
                count = 2;
            }
        }

        else if (count == 2)
        {
            stone_block2.DOFade(1, 0.5f);
        }

        else if (count == 3)
        {
            stone_block0.DOFade(0, 0.5f);
            stone_block1.DOFade(0, 0.5f);
            stone_block2.DOFade(0, 0.5f);

            count = 0;

            StartCoroutine(StoneBlockActive());
        }

    }

    IEnumerator StoneBlockActive()
    {
        // Integer Random.Range excludes its top, so the start lies in 0 to n-1, where n is the
        // value HippoUpdate computes. Every Block from there up to index 5 is switched on: a start
        // of 2 turns on 2, 3, 4 and 5.
        int blockRand = Random.Range(0, Hippo.trueBlockCount[Hippo.level] - Hippo.evolveBlockCount[Hippo.evolveLevel]);

        while (blockRand<5)
        {
            Block[blockRand].SetActive(true);
            blockRand++;
        }

        Block[blockRand].SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // The first stone returns half a second after the blocks appear, ready for the next cycle.
        stone_block0.DOFade(1, 1f);
    }
}
