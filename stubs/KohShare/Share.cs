// Stand-in for the KohShare plug-in (the phone's share sheet): it prints what would be shared.
using System;

namespace KohShare
{
    public class AndroidShare
    {
        public static void SharetoAndroid(string text, string url)
        {
            Console.WriteLine("[Share] " + text + " " + url);
        }
    }

    public class SocialShare
    {
        public static void SharetoFacebook(string appId, string url, string title, string content, string link, string picture)
        {
            Console.WriteLine("[Share Facebook] " + title + ": " + content + " " + link);
        }

        public static void SharetoTwitter(string text)
        {
            Console.WriteLine("[Share Twitter] " + text);
        }
    }
}
