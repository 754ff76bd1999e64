/*
 * Steps through a three-page intro comic. Next and Previous move a page counter that starts at 1
 * and swap which page object is shown, and the back button is visible only past the first page.
 * Moving past page 3 leaves the comic: it goes to the loading scene while the saved INTRO flag is
 * 0, and to the toy factory once the flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Catoon : MonoBehaviour
{
    public GameObject catoon1;
    public GameObject catoon2;
    public GameObject catoon3;
    public GameObject pBtn;
    int cut = 1;

    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    public void Next()
    {
        cut++;
        switch(cut)
        {
            case 2:
                n_1_2();
                break;
            case 3:
                n_2_3();
                break;
            case 4:
                n_3_Scene();
                break;

        }
        
    }
    public void Previous()
    {
        cut--;
        switch (cut)
        {
            case 1:
                p_2_1();
                break;
            case 2:
                p_3_2();
                break;
        }
    }

    public void n_1_2()
    {
        catoon1.SetActive(false);
        catoon2.SetActive(true);
        pBtn.SetActive(true);
    }

    public void n_2_3()
    {
        catoon2.SetActive(false);
        catoon3.SetActive(true);
    }

    public void n_3_Scene()
    {
        // The flag is saved before the scene loads, so the next run takes the other branch.
        int intro = ObscuredPrefs.GetInt("INTRO", 0);
        if(intro == 0)
        {
            ObscuredPrefs.SetInt("INTRO", 1);
            ObscuredPrefs.Save();
            SceneManager.LoadScene("LoadingScene");
        }
        else
        {
            SceneManager.LoadScene("ToyFactory");
        }
   
    }

    public void p_3_2()
    {
        catoon3.SetActive(false);
        catoon2.SetActive(true);
    }

    public void p_2_1()
    {
        catoon2.SetActive(false);
        catoon1.SetActive(true);
        pBtn.SetActive(false);
    }
}
