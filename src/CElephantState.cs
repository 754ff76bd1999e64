/*
 * Sets an animated unit's speed and its evolution-grade UI, and can randomly recolour two of its
 * parts. On Awake it stores its Animator in a static field, and ElephantUpdate computes the shared
 * speed and uses it as the animation rate. ElephantGradeUpdate then sets the labels and grade
 * images. SetColor picks purple or white for each part on its own.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class CElephantState : MonoBehaviour {

    public GameObject purple_1, white_1, purple_2, white_2;
    public static ObscuredFloat speed = 1f;
    public static ObscuredFloat legend_block_speed = 1f;
    /// <summary>
    /// Static and set in Awake, so the last instance to wake owns it; ElephantUpdate reads it and
    /// needs an Awake to have run first.
    /// </summary>
    public static Animator ani;

    /*================================================= 진화스킬 관련  ======================================================*/
    public Image[] ElephantGrade;
    public Image[] ElephantPopupGrade;

    public Image[] ElephantEvolveGrade;
    public Image[] ElephantEvolveBeforePopupGrade;
    public Image[] ElephantEvolveAfterPopupGrade;

    public Image ElephantAfterPopup;
    public Image ElephantAfterPopup2;

    public Text ElephantEvolveBeforeSpd, ElephantEvolveAfterSpd;

    /// <summary>
    /// evolveLevel must lie in 0..3, because each grade array holds four entries.
    /// </summary>
    public void ElephantGradeUpdate()
    {
        int evolveLevel = Elephant.evolveLevel;

        ElephantEvolveBeforeSpd.text = ((Elephant.realSpeed[9] + Elephant.evolveRealSpeed[Elephant.evolveLevel])).ToString() + "m/s";

        if (Elephant.evolveLevel < 3) ElephantEvolveAfterSpd.text = ((Elephant.realSpeed[0] + Elephant.evolveRealSpeed[Elephant.evolveLevel + 1])).ToString() + "m/s";
        else
        {
            // Destroy removes this popup for good instead of hiding it, so a later call at level 3
            // would find no object to use.
            Destroy(ElephantAfterPopup.gameObject);
            ElephantAfterPopup2.gameObject.SetActive(true);
        }

        for (int i = 0; i < 4; i++)
        {
            ElephantGrade[i].gameObject.SetActive(false);
            ElephantPopupGrade[i].gameObject.SetActive(false);
            ElephantEvolveGrade[i].gameObject.SetActive(false);
            ElephantEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            ElephantEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        ElephantGrade[evolveLevel].gameObject.SetActive(true);
        ElephantPopupGrade[evolveLevel].gameObject.SetActive(true);
        ElephantEvolveGrade[evolveLevel].gameObject.SetActive(true);
        ElephantEvolveBeforePopupGrade[evolveLevel].gameObject.SetActive(true);
        if (Elephant.evolveLevel < 3) ElephantEvolveAfterPopupGrade[evolveLevel + 1].gameObject.SetActive(true);
    }
    /*=======================================================================================================================*/

    public static void ElephantUpdate()
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKELEPHANT", 0);
        if (legend_block == 1)
        {
            // A set flag raises the multiplier to 1.3, and nothing in this class lowers it again.
            legend_block_speed = 1.3f;

        }

        speed = (Elephant.speed[Elephant.level] + Elephant.evolveSpeed[Elephant.evolveLevel]) * legend_block_speed;
        // The Animator rate equals the move speed; for example (1 + 0.5) * 1.3 plays at 1.95 times
        // normal speed.
        ani.speed = speed;
    }

    void Awake()
    {
        ani = GetComponent<Animator>();
        ElephantUpdate();
        ElephantGradeUpdate();
    }

    /// <summary>
    /// Each pair is chosen separately, so all four purple and white mixes can come up.
    /// </summary>
    public void SetColor()
    {
        if (Random.Range(0, 2) == 0)
        {
            purple_1.SetActive(true);
            white_1.SetActive(false);
        }
        else
        {
            purple_1.SetActive(false);
            white_1.SetActive(true);
        }

        if (Random.Range(0, 2) == 0)
        {
            purple_2.SetActive(true);
            white_2.SetActive(false);
        }
        else
        {
            purple_2.SetActive(false);
            white_2.SetActive(true);
        }
    }
}
