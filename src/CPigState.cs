/*
 * Drives the pig worker. PigUpdate builds static stats from the Pig level and evolve tables plus a
 * saved legend-block bonus. PigGradeUpdate refreshes the evolve panel's grade icons and
 * before/after texts from the same tables. Trigger contacts bounce the pig between the two
 * factories. Awake fills the statics before the panel, and before any trigger can read speed or
 * persent. Each arrival at the block factory reverses the pig, turns on the laser and shows one of
 * four block objects, picked by a random roll against persent.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CPigState : MonoBehaviour
{
    Transform _transform;

    Rigidbody2D _rigidbody;

    public GameObject _laser;

    public GameObject[] _blocks;

    public Image[] PigGrade;
    public Image[] PigPopupGrade;
    public Image[] PigEvolveGrade;
    public Image[] PigEvolveBeforePopupGrade;
    public Image[] PigEvolveAfterPopupGrade;
    public Image PigAfterPopup;
    public Image PigAfterPopup2;

    public Text PigEvolveBeforeSpd;
    public Text PigEvolveAfterSpd;
    public Text PigEvolveBeforePersent;
    public Text PigEvolveAfterPersent;


    /// <summary>
    /// Shared by every pig instance. PigUpdate overwrites speed and persent, and the two legend
    /// fields keep their defaults of 1 and 0 unless the saved flag is 1.
    /// </summary>
    public static ObscuredFloat speed = 1f;
    public static ObscuredFloat legend_block_speed = 1.0f;
    public static ObscuredInt legend_block_persent = 0;
    public static ObscuredInt persent = 20;

    
    
	// 돼지 업데이트 
	public static void PigUpdate() 
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKPIG", 0);

        if (legend_block == 1)
        {
            legend_block_speed = 1.1f;
            legend_block_persent = 10;
        }
        
        // 돼지의 속도와 블럭 확률
        speed = (Pig.speed[Pig.level] + Pig.evolveSpeed[Pig.evolveLevel]) * legend_block_speed;

        persent = Pig.persent[Pig.level] + Pig.evolvePersent[Pig.evolveLevel] + legend_block_persent;
	}

    // 돼지 업글 정보
    public void PigGradeUpdate()
    {
        int grade = Pig.evolveLevel;

        // The before figures read entry 9 of the level tables and the after figures entry 0, each
        // paired with the current or the next evolve entry.
        PigEvolveBeforeSpd.text = (Pig.realSpeed[9] + Pig.evolveRealSpeed[Pig.evolveLevel]).ToString() + "m/s";
        PigEvolveBeforePersent.text = (Pig.persent[9] + Pig.evolvePersent[Pig.evolveLevel]).ToString() + "%";

        if(Pig.evolveLevel < 3)
        {
            PigEvolveAfterSpd.text = (Pig.realSpeed[0] + Pig.evolveRealSpeed[Pig.evolveLevel + 1]).ToString() + "m/s";
            PigEvolveAfterPersent.text = (Pig.persent[0] + Pig.evolvePersent[Pig.evolveLevel + 1]).ToString() + "%";
        }
        else
        {
            Destroy(PigAfterPopup.gameObject);
            PigAfterPopup2.gameObject.SetActive(true);
        }

        // Each grade array needs at least four entries, since the loop hides all four so only the
        // current grade's icons stay lit; grade indexes them directly, so evolveLevel has to stay
        // within 0 to 3.
        for (int i = 0; i < 4; i++)
        {
            PigGrade[i].gameObject.SetActive(false);
            PigPopupGrade[i].gameObject.SetActive(false);
            PigEvolveGrade[i].gameObject.SetActive(false);
            PigEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            PigEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        PigGrade[grade].gameObject.SetActive(true);
        PigPopupGrade[grade].gameObject.SetActive(true);
        PigEvolveGrade[grade].gameObject.SetActive(true);
        PigEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        // At evolve level 3 there is no next grade, and grade + 1 would run past four entries.
        if (Pig.evolveLevel < 3)
        {
            PigEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
        }
    }
    
    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();
        PigUpdate();
        PigGradeUpdate();

    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        switch(coll.tag)
        {
            case "TOYFACTORY":
                _transform.localScale = new Vector2(0.9f, 0.9f);
                _laser.SetActive(false);
                _rigidbody.velocity = new Vector2(speed, 0f);
                break;

            case "BLOCKFACTORY":
                _rigidbody.velocity = new Vector2(-speed, 0f);
                _transform.localScale = new Vector2(-0.9f, 0.9f);
                _laser.SetActive(true);
                // Range(0, 101) yields 0 to 100 inclusive. With persent 20, rolls 21 to 100 show
                // _blocks[0] or [1], and rolls 0 to 20 show _blocks[2] or [3], so _blocks needs
                // four entries.
                var ran = UnityEngine.Random.Range(0, 2);
                int spawn = UnityEngine.Random.Range(0, 101);
                
                if(spawn > persent)
                {
                    _blocks[ran].SetActive(true);
                }
                else
                {
                    _blocks[ran + 2].SetActive(true);
                }
                
                
                break;
        }
    }

}
