/*
 * Drives the octopus back and forth between two factory triggers and shows its grade and speed in
 * the UI. Start first computes the static speed and then refreshes the grade images.
 * OnTriggerEnter2D reads speed only when a factory tag is hit, so a new value takes effect on the
 * next turn. At the block factory it turns left and activates two blocks.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class OctopusCtrl : MonoBehaviour {
  Transform _transform;
  Rigidbody2D _rigidbody;
  public GameObject[] block;
  public Image[] OctopusGrade;
  public Image[] OctopusPopupGrade;
  public Image[] OctopusEvolveGrade;
  public Image[] OctopusEvolveBeforePopupGrade;
  public Image[] OctopusEvolveAfterPopupGrade;
  public Image OctopusAfterPopup; // 등급이 에픽일 때 Evolve Image와 Evolve After
  public Image OctopusAfterPopup2; // 등급이 전설일 때 Evolve Image만...
  public Text OctopusEvolveBeforeSpd;
  public Text OctopusEvolveAfterSpd;
  public static ObscuredFloat speed = 1; // 문어의 스피드
  /// <summary>
  /// Static, and set to 1.5 once the legend flag is 1; nothing here sets it back to 1.
  /// </summary>
  public static ObscuredFloat legend_block_speed = 1; // 레전드 상자 획률 10%상승

  void Awake() {
    _rigidbody = GetComponent<Rigidbody2D>();
    _transform = GetComponent<Transform>();
  }

  void Start() {
    OctopusUpdate ();
    OctopusGradeUpdate ();
  }

  public static void OctopusUpdate() {
    int legend_block = ObscuredPrefs.GetInt ("LEGENDBLOCKOCTOPUS", 0); // 1이면 적용 / 0이면 적용x
    if(legend_block == 1) {
      legend_block_speed = 1.5f;
    }
    // Base level speed plus evolve bonus, times the multiplier: a sum of 0.4 with the flag on
    // gives 0.6.
    speed = (Octopus.speed[Octopus.level] + Octopus.evolveSpeed[Octopus.evolveLevel]) * legend_block_speed;
  }

  // 레벨업 되었을 때 등급이 바껴야된다
  public void OctopusGradeUpdate() {
    int evolveLevel = Octopus.evolveLevel;
    // The before-text pairs the shown speed of the top base level, index 9, with the current
    // evolve bonus; the after-text pairs the level 0 value with the next bonus.
    OctopusEvolveBeforeSpd.text = (Octopus.realSpeed[9] + Octopus.evolveRealSpeed[Octopus.evolveLevel]).ToString() + "m/s"; // 진화 전
    if(Octopus.evolveLevel < 3) {
      OctopusEvolveAfterSpd.text = (Octopus.realSpeed[ 0 ] + Octopus.evolveRealSpeed[Octopus.evolveLevel + 1]).ToString() + "m/s"; // 진화 후
    } else {
      // At evolve level 3 there is no next stage, so the after-popup is swapped for the second
      // popup.
      OctopusAfterPopup.gameObject.SetActive (false);
      OctopusAfterPopup2.gameObject.SetActive (true);
    }

    // Hides all four images in each set before showing the current one, so each array needs at
    // least four entries.
    for (int i = 0; i < 4; i++) {
      OctopusGrade[ i ].gameObject.SetActive (false);
      OctopusPopupGrade[ i ].gameObject.SetActive (false);
      OctopusEvolveGrade[ i ].gameObject.SetActive (false);
      OctopusEvolveBeforePopupGrade[ i ].gameObject.SetActive (false); 
      OctopusEvolveAfterPopupGrade[ i ].gameObject.SetActive(false);
    }

    OctopusGrade[ evolveLevel ].gameObject.SetActive (true);
    OctopusPopupGrade[ evolveLevel ].gameObject.SetActive (true);
    OctopusEvolveGrade[ evolveLevel ].gameObject.SetActive (true);
    OctopusEvolveBeforePopupGrade[evolveLevel].gameObject.SetActive (true);
    if(Octopus.evolveLevel < 3) {
      OctopusEvolveAfterPopupGrade[ evolveLevel + 1].gameObject.SetActive (true);
    }
  }

  void OnTriggerEnter2D(Collider2D coll) {
    switch(coll.tag) {
      case "TOYFACTORY": // 왼쪽 방향 문어가 장난감공장이라는 태그에 트리거 될때
      _transform.localScale = new Vector2(0.9f, 0.9f);
      _rigidbody.velocity = new Vector2(speed, 0); // 오른쪽 방향+
      break;
      case "BLOCKFACTORY" : // 오른쪽 방향 문어가 블록공장이라는 태그에 트리거 될 때
      _rigidbody.velocity = new Vector2(-speed, 0); // -인 이유는 오른쪽에서 왼쪽으로 향해야되기 때문에
      _transform.localScale = new Vector2(-0.9f, 0.9f);
      // Two independent coin flips pick one of block 0 or 1, and one of block 2 or 3.
      if( Random.Range(0, 2 ) == 1) {
        block[0].SetActive(true);
      } else {
        block[1].SetActive(true);
      }
      if( Random.Range(0, 2 ) == 1) {
        block[2].SetActive(true);
      } else {
        block[3].SetActive(true);
      }
      break;
    }
  }
}
