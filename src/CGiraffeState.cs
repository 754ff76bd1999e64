/*
 * Moves the giraffe between two trigger zones and shows its evolution grade. Awake fills the
 * evolution popup with before and after stats from the static Giraffe tables, then works out the
 * shared speed. Entering TOYFACTORY sends it right with the laser off; entering BLOCKFACTORY sends
 * it left, mirrored, with the laser on, and enables two random yellow-or-blue blocks and a coin.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class CGiraffeState : MonoBehaviour
{
	/// <summary>
	/// Static and recomputed by GiraffeUpdate; it is read on each trigger, so a change applies from
	/// the next zone entered.
	/// </summary>
	public static ObscuredFloat speed=11f;
	public static ObscuredFloat legend_block_speed=1f;	
	private Rigidbody2D _rigidbody;
	private Transform _transform;
	public GameObject _laser;
	public GameObject[] yellowBlock;
	public GameObject[] blueBlock;
	public GameObject coin;


	public Image[] GiraffeGrade;
	public Image[] GiraffePopupGrade;

	public Image[] GiraffeEvolveGrade;
	public Image[] GiraffeEvolveBeforePopupGrade;
	public Image[] GiraffeEvolveAfterPopupGrade;
	public Image GiraffeAfterPopup;
	public Image GiraffeAfterPopup2;
	public Text GiraffeEvolveBeforeSpd;
	public Text GiraffeEvolveAfterSpd;
	public Text GiraffeEvolveBeforePersent;
	public Text GiraffeEvolveAfterPersent;

	/// <summary>
	/// evolveLevel serves as the grade index from 0 to 3, so every grade array needs four entries.
	/// Before-stats use level 9 of the current evolution, after-stats level 0 of the next. At
	/// evolution 3 the after popup is destroyed and the alternative is shown.
	/// </summary>
	public void GiraffeGradeUpdate(){
		int grade = Giraffe.evolveLevel;

		GiraffeEvolveBeforeSpd.text = (Giraffe.realSpeed [9] + Giraffe.evolveRealSpeed[Giraffe.evolveLevel]).ToString()+"m/s";
		GiraffeEvolveBeforePersent.text =(Giraffe.gold[9]+Giraffe.evolveGold[Giraffe.evolveLevel]).ToString()+"Gold";
		if (Giraffe.evolveLevel < 3) {
			GiraffeEvolveAfterSpd.text = (Giraffe.realSpeed [0] + Giraffe.evolveRealSpeed[Giraffe.evolveLevel+1]).ToString()+"m/s";
			GiraffeEvolveAfterPersent.text =(Giraffe.gold[0]+Giraffe.evolveGold[Giraffe.evolveLevel+1]).ToString()+"Gold";
		} else {
			Destroy (GiraffeAfterPopup.gameObject);
			GiraffeAfterPopup2.gameObject.SetActive(true);
		}
			

		for (int j = 0; j < 4; j++) {
			GiraffeGrade [j].gameObject.SetActive (false);
			GiraffePopupGrade [j].gameObject.SetActive (false);

			GiraffeEvolveGrade [j].gameObject.SetActive (false);
			GiraffeEvolveBeforePopupGrade [j].gameObject.SetActive (false);
			GiraffeEvolveAfterPopupGrade [j].gameObject.SetActive (false);
		}
		GiraffeGrade [grade].gameObject.SetActive (true);
		GiraffePopupGrade [grade].gameObject.SetActive (true);

		GiraffeEvolveGrade [grade].gameObject.SetActive (true);
		GiraffeEvolveBeforePopupGrade [grade].gameObject.SetActive (true);

		if (Giraffe.evolveLevel < 3) {
			GiraffeEvolveAfterPopupGrade [(grade + 1)].gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Example: a base speed of 10 plus an evolve bonus of 1, with the legend flag set, gives
	/// (10+1)*1.1 = 12.1.
	/// </summary>
	public static void GiraffeUpdate(){
		int legend_count = ObscuredPrefs.GetInt("LEGENDBLOCKGIRAFFE", 0);
		if (legend_count == 1) {
			legend_block_speed = 1.1f;
		}
		speed = (Giraffe.speed [Giraffe.level]+Giraffe.evolveSpeed[Giraffe.evolveLevel])* legend_block_speed;
	}
	private void Awake()
	{
		this._rigidbody = this.GetComponent<Rigidbody2D>();
		this._transform = this.GetComponent<Transform>();

		GiraffeGradeUpdate ();
		GiraffeUpdate ();
	}
	private void Start()
	{
	}
		
	private void OnTriggerEnter2D(Collider2D coll)
	{
		switch (coll.tag) {
		case "TOYFACTORY" :
			this._rigidbody.velocity = new Vector2 (speed, 0);
			this._transform.localScale = new Vector2 (1.0f, 1.0f);
			this._laser.SetActive (false);
			break;
		case "BLOCKFACTORY" :
			this._rigidbody.velocity = new Vector2 (-speed, 0);
			this._transform.localScale = new Vector2 (-1.0f, 1.0f);
			this._laser.SetActive (true);

			// Random.Range with int arguments leaves out the upper bound, so each of the two slots
			// gets yellow or blue at even odds.
			if (Random.Range (0, 2) == 1) {
				this.yellowBlock [0].SetActive (true);    				
			} else {
				this.blueBlock [0].SetActive (true);   					
			}
			if (Random.Range (0, 2) == 1) {
				this.yellowBlock [1].SetActive (true);    				
			} else {
				this.blueBlock [1].SetActive (true);   
			}
			this.coin.SetActive (true);
			break;
		}
	}
}
