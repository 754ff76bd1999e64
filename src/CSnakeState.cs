/*
 * Runs the snake worker, which does not move itself but reacts to factory contacts. At the toy
 * factory it restarts its DOTween visual animation; at the block factory it shows between one and
 * six block objects, each randomly green or yellow. SnakeUpdate sets the static blockCount from
 * the Snake level and evolve tables plus a saved legend bonus, and SnakeGradeUpdate fills the
 * evolve panel from the same tables. Awake runs both before caching the visual manager that the
 * toy-factory case toggles.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class CSnakeState : MonoBehaviour
{
    public GameObject snake;
    public GameObject[] greenBlock;
    public GameObject[] yellowBlock;

    public Image[] SnakeGrade;
    public Image[] SnakePopupGrade;
    public Image[] SnakeEvolveGrade;
    public Image[] SnakeEvolveBeforePopupGrade;
    public Image[] SnakeEvolveAfterPopupGrade;
    public Image SnakeAfterPopup;
    public Image SnakeAfterPopup2;

    public Text SnakeEvolveBeforePersent;
    public Text SnakeEvolveAfterPersent;

    DOTweenVisualManager dotween_visual_manager;

    /// <summary>
    /// Stored as a float though it is built from table entries plus a whole-number bonus; the
    /// block-factory case compares it with whole thresholds from 2 to 6.
    /// </summary>
    public static ObscuredFloat blockCount = 1;
    public static ObscuredInt legend_block_count = 0;
    

    // 뱀 업그레이드
    public void SnakeGradeUpdate()
    {
        int grade = Snake.evolveLevel;

        SnakeEvolveBeforePersent.text = (Snake.blockCount[9] + Snake.evolveBlockCount[Snake.evolveLevel]).ToString() + "개";

        if(Snake.evolveLevel < 3)
        {
            SnakeEvolveAfterPersent.text = (Snake.blockCount[0] + Snake.evolveBlockCount[Snake.evolveLevel + 1]).ToString() + "개";
        }
        else
        {
            // At evolve level 3 there is no next count to show, so the next-grade popup is hidden
            // and the second popup is shown instead.
            SnakeAfterPopup.gameObject.SetActive(false);
            SnakeAfterPopup2.gameObject.SetActive(true);
        }

        for (int i = 0; i < 4; i++)
        {
            SnakeGrade[i].gameObject.SetActive(false);
            SnakePopupGrade[i].gameObject.SetActive(false);
            SnakeEvolveGrade[i].gameObject.SetActive(false);
            SnakeEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            SnakeEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        SnakeGrade[grade].gameObject.SetActive(true);
        SnakePopupGrade[grade].gameObject.SetActive(true);
        SnakeEvolveGrade[grade].gameObject.SetActive(true);
        SnakeEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Snake.evolveLevel < 3)
        {
            SnakeEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
        }
    }

	// 뱀 업데이트
	public static void SnakeUpdate() 
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKSNAKE", 0);

        if (legend_block == 1)
        {
            legend_block_count = 1;
        }

        // 뱀이 부딪혔을 때 블럭 갯수
        blockCount = Snake.blockCount[Snake.level] + Snake.evolveBlockCount[Snake.evolveLevel] + legend_block_count;
	}

    void Awake()
    {
        SnakeUpdate();
        SnakeGradeUpdate();
        dotween_visual_manager = GetComponent<DOTweenVisualManager>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        switch(coll.tag)
        {
            case "TOYFACTORY":
                // Turning the component off and on in the same call re-runs its disable and enable
                // handling, restarting the visual tweens it manages.
                dotween_visual_manager.enabled = false;
                dotween_visual_manager.enabled = true;
                break;

            case "BLOCKFACTORY":
                // Range(0, 2) returns 0 or 1, so each slot is an even coin flip between green and
                // yellow. Slot 0 is filled on every block-factory contact, and both arrays need
                // six entries.
                if (UnityEngine.Random.Range(0, 2) == 1)
                    greenBlock[0].SetActive(true);
                else
                    yellowBlock[0].SetActive(true);

                // Each further slot needs a higher count, so values above 6 still fill only six
                // slots.
                if(blockCount >= 2)
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                        greenBlock[1].SetActive(true);
                    else
                        yellowBlock[1].SetActive(true);
                }
                if (blockCount >= 3)
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                        greenBlock[2].SetActive(true);
                    else
                        yellowBlock[2].SetActive(true);
                }
                if (blockCount >= 4)
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                        greenBlock[3].SetActive(true);
                    else
                        yellowBlock[3].SetActive(true);
                }
                if (blockCount >= 5)
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                        greenBlock[4].SetActive(true);
                    else
                        yellowBlock[4].SetActive(true);
                }
                if (blockCount >= 6)
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                        greenBlock[5].SetActive(true);
                    else
                        yellowBlock[5].SetActive(true);
                }

                

                break;
        }
    }
}
