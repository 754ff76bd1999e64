/*
 * Animates a collected crystal pickup into the crystal counter on the UI and adds to the saved
 * crystal total. Collection starts either from OnCristalDown or automatically about six seconds
 * after the object appears. CristalMove then starts two coroutines that run side by side. One
 * credits the reward after 0.5 s; the other pulses the counter icon and destroys this object about
 * 0.9 s after collection began.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class CristalCtrl : MonoBehaviour
{
    public SoundManager sound_manager;   
    public  Transform cristalPosition;
    public UIScore ui_score;


    Transform _transform;           
    SpriteRenderer cristal_image;

    /// <summary>
    /// Seconds since this object started updating; Update adds each frame's delta to it.
    /// </summary>
    ObscuredFloat cristal_time = 0f;
    ObscuredBool isClick = false;

    void Awake()
    {
        gameObject.SetActive(true);
        _transform = GetComponent<Transform>();

        // Awake looks these up by name and tag, overwriting any values assigned in the Inspector.
        sound_manager = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        cristalPosition = GameObject.FindWithTag("UICRISTAL").GetComponent<Transform>();
        ui_score = GameObject.Find("GameManager").GetComponent<UIScore>();
        cristal_image = GetComponent<SpriteRenderer>();
    }

    IEnumerator BlockCristalScaleUp()
    {
        yield return new WaitForSeconds(0.5f);
        cristal_image.enabled = false;
        cristalPosition.DOScale(1.5f, 0.2f);
        StartCoroutine(BlockCristalScaleDown());
    }
    IEnumerator BlockCristalScaleDown()
    {
        yield return new WaitForSeconds(0.2f);
        cristalPosition.DOScale(1f, 0.2f); //원위치
        yield return new WaitForSeconds(0.2f);
        Destroy(this.gameObject);
    }

    void Start()
    {
        isClick = false;
    }
    void Update()
    {
        cristal_time += Time.deltaTime;

        // Automatic collection fires only while the accumulated time lies inside the 6.0–6.1
        // second window, and setting isClick first keeps it from running twice.
        if (isClick == false && cristal_time >= 6f && cristal_time <= 6.1f)
        {
            isClick = true;
            CristalMove();
        }
    }
    public void OnCristalDown()
    {
        if (isClick == false)
        {
            CristalMove();
        }
    }
    void CristalMove()
    {
        cristal_image.sortingOrder = 1;
        sound_manager.CoinSellClickSound();
        isClick = true;
        _transform.DOMove(cristalPosition.position, 0.5f, false);
        StartCoroutine(FadeCristal());
        StartCoroutine(BlockCristalScaleUp());
    }
    IEnumerator FadeCristal()
    {
        yield return new WaitForSeconds(0.5f);
        // The stored total plus CloudScript.cristal_rand is both saved and handed to CristalPlus
        // as the new total; for example 10 stored and 3 added gives 13 in both places.
        int cristal = ObscuredPrefs.GetInt("CRISTALCOUNT");
        isClick = false;
        cristal += CloudScript.cristal_rand;
        ui_score.CristalPlus(cristal);
        ObscuredPrefs.SetInt("CRISTALCOUNT", cristal);
        ObscuredPrefs.Save();
    }
}
