/*
 * Drives a cow that shuttles between two factories: on reaching the toy factory it heads right
 * with its block and rope hidden, and on reaching the block factory it turns left and shows them.
 * Each trip rolls against persent for a 5× speed burst. CowUpdate derives the static speed and
 * persent from the Cow tables at the current level and evolveLevel, plus a 10-point legend bonus.
 * CowGradeUpdate fills the evolve popup texts and shows one grade icon per icon array.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CowCtrl : MonoBehaviour {
	public static ObscuredFloat speed = 1.0f;
	public static ObscuredInt persent = 20;
	public static ObscuredFloat legend_block_speed = 1.0f;
	public static ObscuredInt legend_block_persent = 0;

	Transform _transform;
	Rigidbody2D _rigidbody;
	public GameObject block, rope;
	public SpriteRenderer cow_spr;

	public Image[] CowGrade, CowPopupGrade, CowEvolveGrade, CowEvolveBeforePopupGrade, CowEvolveAfterPopupGrade;
	public Image CowAfterPopup, CowAfterPopup2;
	public Text CowEvolveBeforeSpd, CowEvolveAfterSpd, CowEvolveBeforePersent, CowEvolveAfterPersent;

	public static void CowUpdate() {
		ObscuredInt legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKCOW", 0);
		if(legend_block == 1) {
			// Only ever raised to 10 here; a value already set stays as it is.
			legend_block_persent = 10;
		}

		// legend_block_speed starts at 1, leaving the table sum unchanged unless another script
		// changes it.
		speed = (Cow.speed[Cow.level] + Cow.evolveSpeed[Cow.evolveLevel])*legend_block_speed;
		persent = Cow.persent[Cow.level] + Cow.evolvePersent[Cow.evolveLevel] + legend_block_persent;
	}

	public void CowGradeUpdate() {
		int grade = Cow.evolveLevel;
		// The before values use the level-9 entries at the current evolve grade; the after values
		// use the level-0 entries at the next grade.
		CowEvolveBeforeSpd.text = (Cow.realSpeed[9] + Cow.evolveRealSpeed[Cow.evolveLevel]) + "m/s";
		CowEvolveBeforePersent.text = (Cow.persent[9] + Cow.evolvePersent[Cow.evolveLevel]) + "%";
		// evolveLevel ranges 0..3, so evolveLevel+1 and grade+1 stay within 4-element arrays only
		// below 3.
		if(Cow.evolveLevel < 3) {
			CowEvolveAfterSpd.text = (Cow.realSpeed[0] + Cow.evolveRealSpeed[Cow.evolveLevel+1]) + "m/s";
			CowEvolveAfterPersent.text = (Cow.persent[0] + Cow.evolvePersent[Cow.evolveLevel+1]) + "%";
		}
		else {
			// At grade 3 there is no next grade, so the after popup is replaced by its
			// alternative.
			Destroy(CowAfterPopup.gameObject);
			CowAfterPopup2.gameObject.SetActive(true);
		}
		// Hides all four icons in each array so exactly the current grade's icon ends up shown.
		for(int i=0; i<4; i++) {
			CowGrade[i].gameObject.SetActive(false);
			CowPopupGrade[i].gameObject.SetActive(false);
			CowEvolveGrade[i].gameObject.SetActive(false);
			CowEvolveBeforePopupGrade[i].gameObject.SetActive(false);
			CowEvolveAfterPopupGrade[i].gameObject.SetActive(false);
		}
		CowGrade[grade].gameObject.SetActive(true);
		CowPopupGrade[grade].gameObject.SetActive(true);
		CowEvolveGrade[grade].gameObject.SetActive(true);
		CowEvolveBeforePopupGrade[grade].gameObject.SetActive(true);
		if(Cow.evolveLevel < 3) {
			CowEvolveAfterPopupGrade[grade+1].gameObject.SetActive(true);
		}
	}

	static Dictionary<string, int> ik;


	void Awake() {
		_rigidbody = GetComponent<Rigidbody2D>();
		_transform = GetComponent<Transform>();
		// Recomputes the statics so each new cow uses the current saved levels.
		CowUpdate();
		CowGradeUpdate();
	}

	void OnTriggerEnter2D(Collider2D coll) {
		switch (coll.tag) {
			case "TOYFACTORY":
				_transform.localScale = new Vector2(1, 1);
				int rand = Random.Range(0, 101);
				// rand runs 0..100, so with persent 20 the values 0..20 (21 of 101) trigger the 5×
				// speed.
				if(rand > persent) {
					_rigidbody.velocity = new Vector2(speed, 0);
				}
				else {
					_rigidbody.velocity = new Vector2(speed*5, 0);
				}
				block.gameObject.SetActive(false);
				rope.gameObject.SetActive(false);
				
				break;
			case "BLOCKFACTORY":
				rand = Random.Range(0, 101);
			    if(rand > persent) {
					_rigidbody.velocity = new Vector2(-speed, 0);
				}
				else {
					_rigidbody.velocity = new Vector2(-speed*5, 0);
				}
				_transform.localScale = new Vector2(-1, 1);
			    block.gameObject.SetActive(true);
			    rope.gameObject.SetActive(true);
				break;
		}
	}
}
