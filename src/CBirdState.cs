/*
 * Gives a flying unit its horizontal patrol between two trigger zones and refreshes its
 * evolution-grade UI. On Awake it caches its components, then BirdUpdate computes the shared speed
 * from the Bird tables and a stored flag, and BirdGradeUpdate sets the labels and grade images.
 * When the unit touches a zone tagged TOYFACTORY it flies right with its lasers off. When it
 * touches BLOCKFACTORY it turns left, switches its lasers on and spawns one random pair of blocks.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class CBirdState : MonoBehaviour {

    private Rigidbody2D _rigidbody;
    private Transform _transform;
    public GameObject _laser, _laser2;

    /* 블럭 소환 정보 */
    public GameObject[] _blocks;

    /// <summary>
    /// Static, so every instance shares one value; it sets the magnitude of the horizontal velocity
    /// applied in OnTriggerEnter2D.
    /// </summary>
    public static ObscuredFloat speed = 11f;
    /// <summary>
    /// Stays 1 until the flag is found set; BirdUpdate never sets it back to 1.
    /// </summary>
    public static ObscuredFloat legend_block_speed = 1f;

    /// <summary>
    /// Example: a level entry of 10, an evolve entry of 2 and a flag of 1 give (10 + 2) * 2 = 24.
    /// </summary>
    public static void BirdUpdate()
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKBIRD", 0);
        if (legend_block == 1)
        {
            legend_block_speed = 2f;

        }

        speed = (Bird.speed[Bird.level] + Bird.evolveSpeed[Bird.evolveLevel]) * legend_block_speed;
    }

    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        _transform = GetComponent<Transform>();
        BirdUpdate();

        /* 익룡 진화 */
        BirdGradeUpdate();
    }


    /*================================================= 진화스킬 관련  ======================================================*/
    public Image[] BirdGrade;
    public Image[] BirdPopupGrade;

    public Image[] BirdEvolveGrade;
    public Image[] BirdEvolveBeforePopupGrade;
    public Image[] BirdEvolveAfterPopupGrade;

    public Image BirdAfterPopup;
    public Image BirdAfterPopup2;

    public Text BirdEvolveBeforeSpd, BirdEvolveAfterSpd;

    /// <summary>
    /// evolveLevel must lie in 0..3, because each grade array is read at indices 0 to 3.
    /// </summary>
    public void BirdGradeUpdate()
    {
        int evolveLevel = Bird.evolveLevel;

        // The current label adds the current evolve bonus to realSpeed[9]; the next-level label
        // adds the next level's bonus to realSpeed[0].
        BirdEvolveBeforeSpd.text = ((Bird.realSpeed[9] + Bird.evolveRealSpeed[Bird.evolveLevel])).ToString() + "m/s";

        if (Bird.evolveLevel < 3) BirdEvolveAfterSpd.text = ((Bird.realSpeed[0] + Bird.evolveRealSpeed[Bird.evolveLevel + 1])).ToString() + "m/s";
        else
        {
            BirdAfterPopup.gameObject.SetActive(false);
            BirdAfterPopup2.gameObject.SetActive(true);
        }

        // Every grade is hidden first, so only the current one is left visible in each array.
        for (int i = 0; i < 4; i++)
        {
            BirdGrade[i].gameObject.SetActive(false);
            BirdPopupGrade[i].gameObject.SetActive(false);
            BirdEvolveGrade[i].gameObject.SetActive(false);
            BirdEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            BirdEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        BirdGrade[evolveLevel].gameObject.SetActive(true);
        BirdPopupGrade[evolveLevel].gameObject.SetActive(true);
        BirdEvolveGrade[evolveLevel].gameObject.SetActive(true);
        BirdEvolveBeforePopupGrade[evolveLevel].gameObject.SetActive(true);
        // At level 3 there is no next grade, and index 4 would fall outside the four entries.
        if (Bird.evolveLevel < 3) BirdEvolveAfterPopupGrade[evolveLevel + 1].gameObject.SetActive(true);
    }
    /*=======================================================================================================================*/

    void OnTriggerEnter2D(Collider2D coll)
    {

        switch (coll.tag)
        {
            case "TOYFACTORY":
                // The velocity sign and the x scale flip together, so the sprite faces the way it
                // moves.
                _rigidbody.velocity = new Vector2(speed, 0);
                _transform.localScale = new Vector2(0.9f, 0.9f);
                _laser.SetActive(false);
                _laser2.SetActive(false);
                break;


            case "BLOCKFACTORY":
                _rigidbody.velocity = new Vector2(-speed, 0);
                _transform.localScale = new Vector2(-0.9f, 0.9f);
                _laser.SetActive(true);
                _laser2.SetActive(true);

                // The integer Random.Range excludes its maximum, so ran is 0 or 1 and picks one of
                // the two block pairs.
                int ran = Random.Range(0, 2);
                if (ran == 0)
                {
                    _blocks[0].SetActive(true);
                    _blocks[1].SetActive(true);
                }
                else if (ran == 1)
                {
                    _blocks[2].SetActive(true);
                    _blocks[3].SetActive(true);
                }
                break;
        }
    }
}
