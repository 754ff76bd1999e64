/*
 * Moves a character back and forth between two trigger zones at a speed built from shared Cheetha
 * level tables. It also keeps the grade images and evolve-speed texts in step with the evolve
 * level. Awake computes the static speed and refreshes the UI, and each trigger entry then sets
 * the velocity from the speed current at that moment.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class CheethaCtrl : MonoBehaviour
{
	private Transform _transform;

	private Rigidbody2D _rigidbody;

	public GameObject[] block;

	public Image[] CheethaGrade;

	public Image[] CheethaPopupGrade;

	public Image[] CheethaEvolveGrade;

	public Image[] CheethaEvolveBeforePopupGrade;

	public Image[] CheethaEvolveAfterPopupGrade;

	public Image CheethaAfterPopup;

	public Image CheethaAfterPopup2;

	public Text CheethaEvolveBeforeSpd;

	public Text CheethaEvolveAfterSpd;

	/// <summary>
	/// Shared by all instances and recomputed only by CheethaUpdate, so a new value takes effect at
	/// the next trigger entry.
	/// </summary>
	public static ObscuredFloat speed = 1f;

	public static ObscuredFloat legend_block_speed = 1f;

	public static void CheethaUpdate()
	{
		int legendBlock = ObscuredPrefs.GetInt("LEGENDBLOCKCHEETHA", 0);
		if (legendBlock == 1)
		{
			legend_block_speed = 2.5f;
		}
		// Example: a table speed of 2 plus an evolve bonus of 1, with the legend flag set, gives
		// (2 + 1) * 2.5 = 7.5.
		speed = (Cheetha.speed[Cheetha.level] + Cheetha.evolveSpeed[Cheetha.evolveLevel]) * legend_block_speed;
	}

	private void Awake()
	{
		// Both components are cached here because the trigger handler uses them.
		_rigidbody = GetComponent<Rigidbody2D>();
		_transform = GetComponent<Transform>();
		CheethaUpdate();
		CheethaGradeUpdate();
	}

	public void CheethaGradeUpdate()
	{
		int grade = Cheetha.evolveLevel;
		// The current figure pairs realSpeed entry 9 with the current evolve bonus, while the
		// preview below pairs entry 0 with the next bonus.
		CheethaEvolveBeforeSpd.text = (Cheetha.realSpeed[9] + Cheetha.evolveRealSpeed[Cheetha.evolveLevel]).ToString() + "m/s";
		// Evolve levels 0 to 3 map to the four grade images, so only below 3 is there a next stage
		// to preview; at 3, grade + 1 would overflow.
		if (Cheetha.evolveLevel < 3)
		{
			CheethaEvolveAfterSpd.text = (Cheetha.realSpeed[0] + Cheetha.evolveRealSpeed[Cheetha.evolveLevel + 1]).ToString() + "m/s";
		}
		else
		{
			CheethaAfterPopup.gameObject.SetActive(false);
			CheethaAfterPopup2.gameObject.SetActive(true);
		}
		// All five arrays need at least four entries. Every image is hidden first so that only the
		// grade image stays visible in each array.
		for (int i = 0; i < 4; i++)
		{
			CheethaGrade[i].gameObject.SetActive(false);
			CheethaPopupGrade[i].gameObject.SetActive(false);
			CheethaEvolveGrade[i].gameObject.SetActive(false);
			CheethaEvolveBeforePopupGrade[i].gameObject.SetActive(false);
			CheethaEvolveAfterPopupGrade[i].gameObject.SetActive(false);
		}
		CheethaGrade[grade].gameObject.SetActive(true);
		CheethaPopupGrade[grade].gameObject.SetActive(true);
		CheethaEvolveGrade[grade].gameObject.SetActive(true);
		CheethaEvolveBeforePopupGrade[grade].gameObject.SetActive(true);
		if (Cheetha.evolveLevel < 3)
		{
			CheethaEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		switch (coll.tag)
		{
		case "TOYFACTORY":
			// The negative x scale mirrors the sprite to face its travel direction, which is
			// positive x here.
			_transform.localScale = new Vector2(-1f, 1f);
			_rigidbody.velocity = new Vector2(speed, 0f);
			break;
		case "BLOCKFACTORY":
			_rigidbody.velocity = new Vector2(0f - speed, 0f);
			_transform.localScale = new Vector2(1f, 1f);
			// The integer Range excludes its upper bound, so this enables block 0 or block 1.
			block[Random.Range(0, 2)].SetActive(true);
			break;
		}
	}
}
