/*
 * Shows a speech bubble with a random line every 15 seconds once talk_on is true, and fades it out
 * on request. Talk loops for the component's lifetime and picks from upTalk 60% of the time,
 * otherwise from downTalk. TalkPopupOff starts TalkFade, which waits 8 seconds, fades over 3
 * seconds and then disables the three UI objects.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

public class TalkCtrl : MonoBehaviour {

    UIScore scoreUI;

	public Image TalkPopup;
	public Image PlayerImage;
	public Text TalkText;
	int upcount;
	int downcount;
    /// <summary>
    /// Tutorial sets this to true once its steps are done; while it is false, the loop still ticks
    /// but shows nothing.
    /// </summary>
    public bool talk_on;
	// Use this for initialization
    void Start()
    {
        StartCoroutine(Talk());
    }

	public void TalkPopupOff()
	{
        StartCoroutine(TalkFade());
	}

    IEnumerator TalkFade()
    {
        yield return new WaitForSeconds(8f);
        TalkPopup.DOFade(0f, 3f);
        TalkText.DOFade(0f, 3f);
        PlayerImage.DOFade(0f, 3f);
        // Waits for the fade tweens to finish before disabling; otherwise the objects would vanish
        // without fading.
        yield return new WaitForSeconds(3f);
        TalkPopup.gameObject.SetActive(false);
        TalkText.gameObject.SetActive(false);
        PlayerImage.gameObject.SetActive(false);

    }

    IEnumerator Talk()
    {
		while (true) {
			// TalkFade runs independently of this loop, so a line shown while a fade is pending is
			// still switched off when that fade finishes.
			yield return new WaitForSeconds (15f);
            if (talk_on == true)
            {
                // The popup is re-enabled and shown at full alpha again after a TalkFade.
                TalkPopup.gameObject.SetActive(true);
                TalkText.gameObject.SetActive(true);
                PlayerImage.gameObject.SetActive(true);
                // A zero-duration DOFade applies the alpha at once rather than tweening it.
                TalkPopup.DOFade(1f, 0f);
                TalkText.DOFade(1f, 0f);
                PlayerImage.DOFade(1f, 0f);
                // The range is 0 to 99 inclusive: values 0 to 59, 60 of the 100, choose upTalk.
                int randUpDown = Random.Range(0, 100);

                string[] upTalk = { "게임을 삭제하면 데이터도 삭제돼", "동물 친구들은 각각 다른 능력을 가지고 있어", "동물 친구들이 레벨 10이 됐다면 진화를 할 수 있어", "광고를 보면 일정 보상을 얻을 수 있어", "교환소에서 하위 블럭 두 개와 일정 골드로 상위 블럭 하나를 바꿀 수 있어", "구름을 잡으면 좋은 효과를 얻거나 번개를 맞을 수도 있어", "전설의 블럭엔 굉장한 보유 효과가 있어", "카트를 구매하면 속도도 오르지롱", "동물을 진화 할 땐 다이아도 필요해", "번개를 피하고 싶다면 번개 보호막을 구입해봐", "초록 창에 \'별빛공방\'을 검색해 보세요!", "블럭 팔기는 전체 팔기와 10% 팔기가 있어", "능력을 갖고 싶다면 다이아로 구매해봐!", "사운드 조절은 설정에서 ! "
                                                , "설정에서 스토리를 다시 볼 수 있어", "전설의 블럭 컬렉션에서 전설의 블럭 능력을 확인해봐", "동물친구가 S급 10레벨이 되면 전설의 블럭을 얻을 수 있어"
                                                , "나의 랭킹을 보고 싶다면 오른쪽 위 설정에서 Ranking을 눌러봐", "동영상 광고는 하루에 25회로 제한되어 있어 ㅠ.ㅠ", "우주 택배를 보내면 훈장 1개를 수여해줘", "훈장으로 다양한 캐릭터를 구매 할 수 있어", "앞으로 다양한 동물들과 기능을 자주 추가한다는데~!", "카페 가입을 원한다면 \'별빛공방 게임 커뮤니티\' 카페~!", "블럭 창을 드래그하면 그 다음 블럭이 보여~!!", "팬더 다음 동물부터는 얻기 어려워~!!", "별빛공방 카페로 오면 쿠폰번호를 알 수 있어~!", "동영상이 안 봐지면 데이터 접속 후 게임을 다시 껐다 켜봐~!", "별빛공방의 두번째 게임이 등장했어요~! 비둘기키우기!!!", "별빛공방 페이스북에 오면 쿠폰을 얻을 수 있어~!"};
                string[] downTalk = { "전설의 블럭을 모아 사장이 되고 말 거야", "지구에 있는 엄마가 보고 싶군 ㅠㅠ 엄마~!", "나를 터치하면 움직일 수 있어~!", "얼른 전설의 블럭을 모아야지", "하... 요즘 운동을 너무 안 했나 힘들어..."
                , "오리는 꽥꽥 쥐는 찍찍", "돼지는 왕 블럭을 운반하는 힘이 있어", "토끼는 날쌘돌이처럼 빠르게 이동해!", "펭귄은 뒤뚱뒤뚱~~", "앵무새는 짝꿍이 있어", "원숭이는 다이아도 운반해", "뱀은 진화할수록 꼬리블럭이 늘어나", "기린은 코인도 운반해", "하마는 콘크리트를 깨서 블럭을 획득해"
                , "코끼리는 포도를 많이 먹어서 보라색이 되었어", "팬더는 저글링을 잘해", "왜 여긴 밤이 없지???", "페이스북 별빛공방 페이지 좋아요~", "원숭이 엉덩이는 빨개 빨가면 사과 사과는 맛있어"};

                if (randUpDown < 60)
                {
                    upcount++;
                    // The exclusive upper bound keeps the index inside the array, whatever its
                    // length.
                    int randUp = Random.Range(0, upTalk.Length);
                    TalkText.text = upTalk[randUp];
                }
                else
                {
                    downcount++;
                    int randDown = Random.Range(0, downTalk.Length);
                    TalkText.text = downTalk[randDown];
                }

            }
		}
    }

}
