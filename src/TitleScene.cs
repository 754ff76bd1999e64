using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Draws a full-screen black overlay and fades it out and back in; at full opacity it loads the
/// next scene.
/// </summary>
public class TitleScene : MonoBehaviour
{
	
	public float time;
	private int isIntro;

	public Texture2D FadeTexture;
	private float fadeSpeed = 0.5f;            //페이드 효과 속도.
	private int drawDepth = -1000;    //레이어의 깊이.
	private float fadeDir = -1;        //-1 Fade In
									   //1 Fade Out
    private float alpha = 1;        //현재 알파값.

    void Awake()
    {
        // Caps the frame rate at 60 for this scene and the ones after it.
        Application.targetFrameRate = 60;
    }

    void Start()
    {
		// INTRO is 0 until some other part of the game sets it, so the first run goes to the
		// intro.
		isIntro = ObscuredPrefs.GetInt ("INTRO", 0);
		alpha = 1;
		fadeIn();
    }

	void OnGUI()		//OnGUI는 스크린 좌표에 그림으로써 모든 상태를 표현.
	{
		// OnGUI can run several times per frame, so both time and alpha advance once per GUI
		// event, not once per frame.
		time += Time.deltaTime;

		alpha += fadeDir * fadeSpeed * Time.deltaTime;            //알파값의 변화. (증가 또는 감소)
		alpha = Mathf.Clamp01(alpha);                            //alpha의 최저값 0, 최대값 1을 유지. 

		GUI.skin = null;
		Color tmp = new Color (0, 0, 0, alpha);
		GUI.color = tmp;                                        //alpha값을 적용.
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);  //화면 전체에 그리도록 정의.

		// The screen has to be fully clear and 10 seconds must have passed before the fade back to
		// black starts.
		if(alpha ==0 && time> 10f)
		{
			fadeOut();
		}

		// This is also true on the very first OnGUI call, when alpha starts at 1. Because of that,
		// if the first event comes at once, the scene loads immediately.
		if(alpha == 1)				//알파값이 1. 완전 불투명. 밤 Scence. Loading.
		{
			fadeDir = -1;
			time = 0;
			//Scenemanager를 이용하여 다음 씬으로 전환.
			if(isIntro == 0)
			{
				SceneManager.LoadScene ("IntroScene");
			}
			else
			{
				SceneManager.LoadScene ("LoadingScene");
			}
		}
	}


	private void fadeIn()			//밝은 화면으로 정의
	{
		fadeDir = -1;
	}

	private void fadeOut()			//어두운 화면으로 정의
	{
		fadeDir = 1;
	}
}
