/*
 * Drives a duck that shuttles between two trigger zones and shows its upgrade grade in several UI
 * arrays. DuckUpdate recomputes the shared static speed and reveals up to three baby ducks from
 * the Duck level data. DuckGradeUpdate refreshes the grade icons and the before/after evolve
 * counts, and Awake runs both once. Reaching the block-factory trigger reverses the duck, switches
 * lasers on and reveals a random half of the blocks, while the toy-factory trigger sends it back
 * and switches lasers off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class DuckCtrl : MonoBehaviour
{
    Transform _transform;           //transform 컴포넌트 캐시를 저장할 변수
    Rigidbody2D _rigidbody;         //Rigidbody2D 컴포넌트 캐시를 저장할 변수

    public GameObject[] laser;
    public GameObject[] block;
    public GameObject[] DuckBaby;

    public Image[] DuckGrade;
    public Image[] DuckPopupGrade;

    public Image[] DuckEvolveGrade;
    public Image[] DuckEvolveBeforePopupGrade;
    public Image[] DuckEvolveAfterPopupGrade;
    public Image DuckAfterPopup;
    public Image DuckAfterPopup2;
    public Text DuckEvolveBeforePersent;
    public Text DuckEvolveAfterPersent;

    /// <summary>
    /// These statics are shared by every DuckCtrl instance, so a DuckUpdate on one duck changes the
    /// speed all of them use in their trigger handlers.
    /// </summary>
    public static ObscuredFloat speed = 1f;
    public static ObscuredFloat speedUp = 1f;
    public static ObscuredFloat duckCount = 1f;

    public void DuckUpdate()
    {
        StartCoroutine(DuckCreate());
    }
    IEnumerator DuckCreate()
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKDUCK", 0);
        // Nothing here resets speedUp to 1, so once the flag has been seen the 1.2 factor stays
        // for the rest of the session.
        if(legend_block == 1)
        {
            speedUp = 1.2f;
        }

        // With the flag set, speed becomes 0.9 × 1.2 = 1.08, the velocity the trigger handler below
        // sets.
        speed = 0.9f*speedUp;

        // Summed from the base count for the current level plus the bonus for the current evolve
        // step.
        duckCount = Duck.duckCount[Duck.level] + (float)Duck.evolveDuckCount[Duck.evolveLevel];

        // Babies appear one per 0.1 s; a count of 2 shows DuckBaby[0] after 0.1 s and DuckBaby[1]
        // after 0.2 s, and counts above 3 still show only three.
        yield return new WaitForSeconds(0.1f);
        if (duckCount >= 1)
        {
            DuckBaby[0].SetActive(true);
        }
        yield return new WaitForSeconds(0.1f);
        if (duckCount >= 2)
        {
            DuckBaby[1].SetActive(true);
        }
        yield return new WaitForSeconds(0.1f);
        if (duckCount >= 3)
        {
            DuckBaby[2].SetActive(true);
        }
    }

    public void DuckGradeUpdate()
    {
        
            // evolveLevel indexes four-element grade arrays, so it must stay in 0–3; the
            // after-grade uses grade + 1 and is only shown below 3.
            int grade = Duck.evolveLevel;
            // The before label always reads the count at level index 9, while the after label
            // reads the count at index 0 plus the next evolve step's bonus.
            DuckEvolveBeforePersent.text = (Duck.duckCount[9] + (float)Duck.evolveDuckCount[Duck.evolveLevel]).ToString() + "마리";
            if (Duck.evolveLevel < 3)
            {
                DuckEvolveAfterPersent.text = (Duck.duckCount[0] + (float)Duck.evolveDuckCount[Duck.evolveLevel + 1]).ToString() + "마리";
            }
            else
            {
                // At the final evolve step there is no next grade, so the after panel is swapped
                // for its alternative.
                DuckAfterPopup.gameObject.SetActive(false);
                DuckAfterPopup2.gameObject.SetActive(true);
            }
            // Each of the five arrays needs at least four entries; all are hidden first so exactly
            // one grade per array stays visible.
            for (int i = 0; i < 4; i++)
            {
                DuckGrade[i].gameObject.SetActive(false);
                DuckPopupGrade[i].gameObject.SetActive(false);
                DuckEvolveGrade[i].gameObject.SetActive(false);
                DuckEvolveBeforePopupGrade[i].gameObject.SetActive(false);
                DuckEvolveAfterPopupGrade[i].gameObject.SetActive(false);
            }
            DuckGrade[grade].gameObject.SetActive(true);
            DuckPopupGrade[grade].gameObject.SetActive(true);
            DuckEvolveGrade[grade].gameObject.SetActive(true);
            DuckEvolveBeforePopupGrade[grade].gameObject.SetActive(true);
            if (Duck.evolveLevel < 3)
                DuckEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
    }

    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();
        DuckUpdate();
        DuckGradeUpdate();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "TOYFACTORY")
        {
            _transform.localScale = new Vector2(1f,1f);
            _rigidbody.velocity = new Vector2(speed, 0f);
            laser[0].gameObject.SetActive(false);
            laser[1].gameObject.SetActive(false);
            laser[2].gameObject.SetActive(false);
            laser[3].gameObject.SetActive(false);
        }

        else if (coll.tag == "BLOCKFACTORY")
        {
            _rigidbody.velocity = new Vector2(-speed, 0f);
            _transform.localScale = new Vector2(-1f,1f);
            laser[0].gameObject.SetActive(true);
            laser[1].gameObject.SetActive(true);
            laser[2].gameObject.SetActive(true);
            laser[3].gameObject.SetActive(true);
            // Random.Range with ints excludes the upper bound, so each of the four draws picks
            // block[i] or block[i + 4] with equal odds and block needs eight entries; nothing here
            // deactivates them again.
            if (Random.Range(0, 2) == 0)
            {
                block[0].SetActive(true);
            }
            else
            {
                block[4].SetActive(true);
            }
            if (Random.Range(0, 2) == 0)
            {
                block[1].SetActive(true);
            }
            else
            {
                block[5].SetActive(true);

            }
            if (Random.Range(0, 2) == 0)
            {
                block[2].SetActive(true);
            }
            else
            {
                block[6].SetActive(true);

            }
            if (Random.Range(0, 2) == 0)
            {
                block[3].SetActive(true);
            }
            else
            {
                block[7].SetActive(true);
            }
        }
    }
}
