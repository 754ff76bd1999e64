using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class MouseCtrl : MonoBehaviour {
  Transform _transform;
  Rigidbody2D _rigidbody;
  public GameObject[] block; // 일반, 레어, 레전드 블록
  public GameObject[] laser;
  public Image[] MouseGrade;
  public Image[] MousePopupGrade;
  public Image[] MouseEvolveGrade;
  public Image[] MouseEvolveBeforePopupGrade;
  public Image[] MouseEvolveAfterPopupGrade;
  public Image MouseAfterPopup; // 등급이 에픽일 때 Evolve Image와 Evolve After
  public Image MouseAfterPopup2; // 등급이 전설일 때 Evolve Image만...
  public Text MouseEvolveBeforeSpd;
  public Text MouseEvolveAfterSpd;
  public static ObscuredFloat speed = 1; // 쥐의 스피드
  /// <summary>
  /// Once set to 1.5 this is never put back to 1 while the game runs.
  /// </summary>
  public static ObscuredFloat legend_block_speed = 1; // 레전드 상자 획률 10%상승

  /// <summary>
  /// Static so other code can refresh the speed after a level-up or evolution without an instance.
  /// </summary>
  public static void MouseUpdate() {
    // 레전드상자는 확률이 10% 오르는것
    int legend_block = ObscuredPrefs.GetInt ("LEGENDBLOCKMOUSE", 0); // 1이면 적용 / 0이면 적용x
    if(legend_block == 1) {
      legend_block_speed = 1.5f;
    }
    // Level and evolution speeds add before the multiplier, e.g. (0.3 + 0.1) * 1.5 = 0.6.
    speed = (Mouse.speed[Mouse.level] + Mouse.evolveSpeed[Mouse.evolveLevel]) * legend_block_speed;
  }

  // 레벨업 되었을 때 등급이 바껴야된다
  public void MouseGradeUpdate() {
    int evolveLevel = Mouse.evolveLevel;
    // Before-evolution text uses index 9, the last level, plus the current evolve bonus.
    MouseEvolveBeforeSpd.text = (Mouse.realSpeed[9] + Mouse.evolveRealSpeed[Mouse.evolveLevel]).ToString() + "m/s"; // 진화 전
    if(Mouse.evolveLevel < 3) {
      // After evolving, level appears to restart at index 0 with the next evolve bonus added.
      MouseEvolveAfterSpd.text = (Mouse.realSpeed[ 0 ] + Mouse.evolveRealSpeed[Mouse.evolveLevel + 1]).ToString() + "m/s"; // 진화 후
    } else {
      MouseAfterPopup.gameObject.SetActive (false);
      MouseAfterPopup2.gameObject.SetActive (true);
    }

    // Clears all four grade images so only the current one is left on.
    for (int i = 0; i < 4; i++) {
      MouseGrade[ i ].gameObject.SetActive (false);
      MousePopupGrade[ i ].gameObject.SetActive (false);
      MouseEvolveGrade[ i ].gameObject.SetActive (false);
      MouseEvolveBeforePopupGrade[ i ].gameObject.SetActive (false); 

      MouseEvolveAfterPopupGrade[ i ].gameObject.SetActive(false);
    }

    // evolveLevel must be 0..3 to index these four-element arrays.
    MouseGrade[ evolveLevel ].gameObject.SetActive (true);
    MousePopupGrade[ evolveLevel ].gameObject.SetActive (true);
    MouseEvolveGrade[ evolveLevel ].gameObject.SetActive (true);
    MouseEvolveBeforePopupGrade[evolveLevel].gameObject.SetActive (true);
    if(Mouse.evolveLevel < 3) {
      MouseEvolveAfterPopupGrade[ evolveLevel + 1].gameObject.SetActive (true);
    }
  }

  void Awake() {
    _rigidbody = GetComponent<Rigidbody2D>();
    _transform = GetComponent<Transform>();
  }

  void Start() {
    MouseUpdate ();
    MouseGradeUpdate ();
  }

  void OnTriggerEnter2D(Collider2D coll) {
    switch(coll.tag) {
      case "TOYFACTORY": // 왼쪽 방향 쥐가 장난감공장이라는 태그에 트리거 될때
      _transform.localScale = new Vector2(0.9f, 0.9f);
      // Velocity is set only on a trigger, so a speed change takes effect at the next factory.
      _rigidbody.velocity = new Vector2(speed, 0); // 오른쪽 방향+
      laser[0].SetActive(false);
      break;
      case "BLOCKFACTORY": // 오른쪽 방향 쥐가 블록공장이라는 태그에 트리거 될 때
      _rigidbody.velocity = new Vector2(-speed, 0); // -인 이유는 오른쪽에서 왼쪽으로 향해야되기 때문에
      _transform.localScale = new Vector2(-0.9f, 0.9f);
      // One of the first two blocks, each with even odds.
      if(Random.Range(0, 2) == 0) {
        block[0].SetActive(true);
      } else {
        block[1].SetActive(true);
      }
      laser[0].SetActive(true);
      break;
    }
  }
}
