/*
 * Button handlers that pass fixed promotional text and a store link to the share helpers imported
 * from KohShare, for the Android share sheet, Facebook and Twitter. One more handler opens a page
 * with Application.OpenURL. Each method builds its strings locally, and no state is kept between
 * calls.
 */
using UnityEngine;
using KohShare;

public class Share : MonoBehaviour
{

    public void ShareAndroid()
    {
        string text = "정말 귀여운 방치형 모바일 게임 탄생~!! 바로 구글플레이에서 다운 받기~!";

        string url = "https://play.google.com/store/apps/details?id=com.EldaLin.BOG";

        AndroidShare.SharetoAndroid(text, url);
    }

    public void ShareFacebook()
    {
		
		string fb_appId =  "YOUR_FACEBOOK_APP_ID";
		string fb_url = "https://play.google.com/store/apps/details?id=com.EldaLin.BOG";
		string fb_title = "방치형 게임 전설의블럭";
		string fb_content = "GooglePlay 에서 \'전설의블럭\' 을 검색 해 보세요~!";
		string fb_link = "https://play.google.com/store/apps/details?id=com.EldaLin.BOG";
		string fb_picture = "https://scontent.xx.fbcdn.net/hphotos-xlt1/t31.0-8/12771698_221564641526453_8331943538727216701_o.jpg";


		SocialShare.SharetoFacebook(fb_appId, fb_url, fb_title, fb_content, fb_link, fb_picture);
    }

    public void ShareTw()
    {
        // Twitter gets a single string, so the store link is appended to the message after a
        // newline instead of being passed separately.
        string text = "새로운 방치형 게임 \'전설의블럭\'\n지금 바로 다운로드하세요~!\nhttps://play.google.com/store/apps/details?id=com.EldaLin.BOG";
        SocialShare.SharetoTwitter(text);
    }

    public void FacebookLink()
    {
        Application.OpenURL("https://www.facebook.com/eldalinpage/    ");
    }
}
