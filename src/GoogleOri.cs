/*
 * Signs in through Unity's Social API and, on success, reports a leaderboard score. The score is
 * built from the stored GREENSPEED scaled by three speed values, and the Play Games leaderboard UI
 * is then shown.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;
using DG.Tweening;

public class GoogleOri : MonoBehaviour
{
    bool isSaving;
    public UnityAdsHelper UAH;
    public LegendBlockManager LM;

    void Start()
    {
    }

    #region Login
    public void GoogleLoginBtn() //로그인하기
    {
        Social.localUser.Authenticate((bool success) => {
            if (success) //로그인이 성공시
            {
                LeaderboardBtn();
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
        // With all three speeds at 1 the multiplier is 1, and GREENSPEED 2.5 gives 25.01, cast
        // down to 25.
        float multy = (UAH.buster_speed + LM.tutorial_speed + LM.rainbow_speed - 2f);
        float data = ObscuredPrefs.GetFloat("GREENSPEED", 0);
        data = (data + 0.001f) * multy * 10f;
        long score = (long)data;
        
        // The leaderboard UI opens in the callback whether or not the report succeeded.
        Social.ReportScore(score, leader_board_id, (bool success) => {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        });
    }
    #endregion
}
