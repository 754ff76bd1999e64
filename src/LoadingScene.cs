using System.Collections;
using UnityEngine;
using UnityEngine.UI; // ui를 사용하기 때문
using UnityEngine.SceneManagement; // 씬매니저를 사용하기 위해

public class LoadingScene : MonoBehaviour {
  AsyncOperation ao; // 비동기 처리
  public Image lodingBar;
  public Text LoadingText;

  void Awake() {
    Application.targetFrameRate = 60; // 프레임 설정
  }

  void Start () {
    StartCoroutine ("SceneLoad");
  }

  /// <summary>
  /// Only starts the load; the tap check in Update decides when the scene activates.
  /// </summary>
  IEnumerator SceneLoad() { // 로딩할 때 멈추는 것을 방지
    ao = SceneManager.LoadSceneAsync ("ToyFactory"); // 비동기 방식으로 씬 불러옴
    ao.allowSceneActivation = false; // 씬이 로딩이 됐을 때 바로 보이게 할까?? => false라서 아직은 안보임
    yield return ao; // ao 씬로딩이 끝날 때 까지 대기함
  }

  void Update () {
    // With activation held back, progress stops at 0.9, so adding 0.1 lets the bar reach exactly
    // 1.
    float v = ao.progress + 0.1f; // 0.9f // 10%씩 차오르는게 아니라 90%만 차오를 수 있기 때문에 +0.1을 해준다
    lodingBar.fillAmount = v; // (0~1)
    if(!ao.isDone && v >= 1f) { // 다 완료됐다면?
      LoadingText.gameObject.SetActive (true);
      // Activation waits for a tap after loading finishes.
      if(Input.GetMouseButtonDown(0)) {
        ao.allowSceneActivation = true;
      }
    }
  }
}
