/*
 * Register ties each scene name to a builder that Engine runs when the scene loads. The Intro and
 * Loading builders add the scene's script and let Wiring.FillFields give its empty fields
 * placeholder objects. They then set the starting state of those fields, so the fill has to come
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>The five scenes, built in code as their scene files would hold them.</summary>
    public static partial class Scenes
    {
        public static void Register()
        {
            Engine.RegisterScene("TitleScene", Title);
            Engine.RegisterScene("IntroScene", Intro);
            Engine.RegisterScene("LoadingScene", Loading);
            Engine.RegisterScene("ToyFactory", ToyFactory);
            // EndingScene gets an empty builder, so loading it leaves no objects made here.
            Engine.RegisterScene("EndingScene", () => { });
        }

        static T Object<T>(string name) where T : Component, new()
        {
            return new GameObject(name).AddComponent<T>();
        }

        static void Title()
        {
            Object<TitleScene>("TitleScene").FadeTexture = new Texture2D { name = "FadeTexture" };
        }

        static void Intro()
        {
            Object<Catoon>("Catoon");
            Wiring.FillFields();
            var catoon = Shell.Find("Catoon") as Catoon;
            catoon.catoon2.SetActive(false);
            catoon.catoon3.SetActive(false);
            catoon.pBtn.SetActive(false);
        }

        static void Loading()
        {
            Object<LoadingScene>("LoadingScene");
            Wiring.FillFields();
            var loading = Shell.Find("LoadingScene") as LoadingScene;
            // The loading bar starts with no fill.
            loading.lodingBar.fillAmount = 0;
            loading.LoadingText.gameObject.SetActive(false);
        }
    }
}
