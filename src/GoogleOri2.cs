/*
 * Activates Play Games and starts sign-in when the component starts, ignoring the result. Its
 * leaderboard method reports GREENSPEED without any multiplier.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;
using DG.Tweening;

public class GoogleOri2 : MonoBehaviour
{
    public UnityAdsHelper UAH;
    public LegendBlockManager LM;

    void Start()
    {
        // Activation must come before Authenticate so Social calls go through Play Games.
        PlayGamesPlatform.Activate(); //구글 사용
        GoogleLoginBtn();
    }

    #region Login
    public void GoogleLoginBtn() //로그인하기
    {
        Social.localUser.Authenticate((bool success) => {
            if (success) //로그인이 성공시
            {
            }
            else //로그인 실패
            {
            }
        });
    }
    #endregion


    #region Leaderboard
    string leader_board_id = "LEADERBOARD_ID";
    public void LeaderboardBtn() //순위 보기
    {
        float data = ObscuredPrefs.GetFloat("GREENSPEED", 0);
        // The 0.001 offset keeps a value stored just under a step from truncating down: 0.7 gives
        // 7.01 and a score of 7.
        data = (data + 0.001f)*10f;
        long score = (long)data;

        Social.ReportScore(score, leader_board_id, (bool success) => {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        });
    }
    #endregion
}
