/*
 * Moves a reward coin spawned by the cloud into the UI coin counter, either when tapped or once
 * automatically about 6 s after it appears. CoinMove flies it there in 0.5 s. FadeCoin then adds
 * CloudScript.coin_rand to the saved COINCOUNT and updates UIScore, while the scale coroutines
 * pulse the counter and destroy the coin 0.9 s after the move starts. Awake finds the counter,
 * score and sound objects in the scene by tag and name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class CoinCtrl : MonoBehaviour {
	public Transform coinPosition;
	public UIScore ui_score;
	public SoundManager sound_manager;
	ObscuredFloat coin_time = 0;
	Transform _transform;
	SpriteRenderer coin_image;
	ObscuredBool isClick = false;

	void Awake() {
		gameObject.SetActive(true);
		coinPosition = GameObject.FindWithTag("UICOIN").GetComponent<Transform>();
		ui_score = GameObject.Find("GameManager").GetComponent<UIScore>();
		sound_manager = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		_transform = GetComponent<Transform>();
		coin_image = GetComponent<SpriteRenderer>();
	}

	IEnumerator BlockCoinScaleUp() {
		yield return new WaitForSeconds(0.5f);
		coin_image.enabled = false;
		coinPosition.DOScale(1.5f, 0.2f);
		StartCoroutine("BlockCoinScaleDown");
	}

	/// <summary>
	/// The counter returns to scale 1 over 0.2 s, and the coin is destroyed once that finishes.
	/// </summary>
	IEnumerator BlockCoinScaleDown() {
		yield return new WaitForSeconds(0.2f);
		coinPosition.DOScale(1.0f, 0.2f);
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
	}

	void Start () {
		isClick = false;
	}

	void Update () {
		coin_time += Time.deltaTime;
		// Auto-collect fires only on a frame whose accumulated time falls between 6 and 6.1 s.
		if(!isClick && coin_time >= 6 && coin_time <= 6.1) {
			isClick = true;
			CoinMove();
		}
	}

	public void OnCoinDown() {
		if(!isClick) {
			CoinMove();
		}
	}

	void CoinMove() {
		coin_image.sortingOrder = 1;
		sound_manager.CoinSellClickSound();
		// Blocks a second collection while the coin is in flight.
		isClick = true;
		_transform.DOMove(coinPosition.position, 0.5f);
		StartCoroutine("FadeCoin");
		StartCoroutine("BlockCoinScaleUp");
	}
	IEnumerator FadeCoin() {
		yield return new WaitForSeconds(0.5f);
		// Reads coin_rand at arrival time; 1,000 stored plus 150 saves and displays 1,150.
		ObscuredLong coin = ObscuredPrefs.GetLong("COINCOUNT");
		coin += CloudScript.coin_rand;
		ui_score.CoinPlus(coin);
		ObscuredPrefs.SetLong("COINCOUNT", coin);
		ObscuredPrefs.Save();
		isClick = false;
	}
}
