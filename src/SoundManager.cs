/*
 * Keeps one on/off sound setting in the PlayerPrefs key SOUND (1 on, 0 off, default 1) and applies
 * it in Awake. Muting sets volume to 0 on this object's AudioSource, which plays the click and
 * level-up clips via PlayOneShot, and on the main camera's AudioSource. It then swaps the on/off
 * icons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    public AudioClip button_click_sound;
	public AudioClip coin_sell_click_sound;
	public AudioClip level_up_sound;

    private AudioSource audio_source;
    private AudioSource main_source;


    public Image soundOn;
    public Image soundOff;



	void Awake()
    {
        audio_source = GetComponent<AudioSource>();
        // Requires a camera tagged MainCamera that carries an AudioSource when Awake runs.
        main_source = Camera.main.GetComponent<AudioSource>();

        int _onSound = PlayerPrefs.GetInt("SOUND", 1);

        if(_onSound == 1)
        {
            AllPlayOn();

        }
        else
        {
            AllPlayOff();
        }

    }

    public void ButtonClickSound()
    {
        StartCoroutine(PlaySound(button_click_sound));
    }

	public void CoinSellClickSound()
	{
		StartCoroutine(PlaySound(coin_sell_click_sound));
	}

	public void LevelUpSound()
	{
		StartCoroutine(PlaySound(level_up_sound));
	}

    IEnumerator PlaySound(AudioClip _clip)
    {
        audio_source.PlayOneShot(_clip);
        // PlayOneShot runs as soon as StartCoroutine is called; the yield only ends the coroutine
        // one frame later.
        yield return null;
    }

    public void AllPlayOn()
    {
        PlayerPrefs.SetInt("SOUND", 1);
        audio_source.volume = 1.0f;
        main_source.volume = 1.0f;
        soundOn.gameObject.SetActive(true);
        soundOff.gameObject.SetActive(false);
    }

    public void AllPlayOff()
    {
        PlayerPrefs.SetInt("SOUND", 0);
        audio_source.volume = 0.0f;
        main_source.volume = 0.0f;
        soundOn.gameObject.SetActive(false);
        soundOff.gameObject.SetActive(true);
    }
}
