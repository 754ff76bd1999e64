/*
 * Runs a tappable cloud that counts taps toward a saved 50-tap unlock and then grants one random
 * effect per tap: coins scaled by the saved cart level, 1 or 2 gems, or a 10-second speed boost,
 * auto-move, block doubling or lightning strike. OnCloudDown records the tap, sets isClick and
 * calls RandomEffect. Coin and gem rewards end through CoinEffectAfter. The timed effects share
 * the moveTime countdown, and Update ends them, rewriting player_speed and calling PC.SpeedUpdate
 * every frame. While isClick is true, further taps are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class CloudScript : MonoBehaviour {
	/// <summary>
	/// Last coin reward amount, static so CoinCtrl can add it to COINCOUNT when the spawned coin
	/// arrives.
	/// </summary>
	public static ObscuredInt coin_rand = 0;
	public static ObscuredInt cristal_rand = 0;
	public PlayerCtrl PC;
	public Animator anim;
	public static ObscuredBool isTouch = false;
	/// <summary>
	/// Set by a tap; cleared 3 s after a coin or gem reward or when a timed effect's countdown
	/// ends.
	/// </summary>
	ObscuredBool isClick = false;
	public LegendBlockManager LM;
	ObscuredInt cart = 0;
	public UIButton UB;
	ObscuredBool isMoveX2 = false;
	/// <summary>
	/// Countdown in seconds for whichever timed effect is active; every timed branch of
	/// RandomEffect sets it to 10.
	/// </summary>
	ObscuredFloat moveTime = 0;
	/// <summary>
	/// Rewritten every frame in Update, with PC.SpeedUpdate called after each write.
	/// </summary>
	public ObscuredFloat player_speed = 1;
	public Transform cloud_parent;
	public GameObject coin;
	public Text cloud_text;
	public GameObject cristal;
	public Transform lightning;
	public Transform player;
	public GameObject lightning_particle;
	public Text cloud_count_text;
	Transform _transform;
	SpriteRenderer lightning_sprite_renderer;
	/// <summary>
	/// Block multiplier, 2 during the doubling effect and 1 otherwise, reassigned every frame.
	/// </summary>
	public static ObscuredInt isBlock_X2 = 1;
	ObscuredBool isBlockX2 = false;
	public GameObject hugang;
	CameraCtrl CC;
	ObscuredBool is_lightning = false;
	/// <summary>
	/// Read from CLOUDSHILD when lightning strikes: 0 slows the player to 0.5, 1 speeds it to 1.5.
	/// </summary>
	int cloud_shild;

	void Awake() {
		_transform = GetComponent<Transform>();
		lightning_sprite_renderer = lightning.GetComponent<SpriteRenderer>();
		CC = Camera.main.GetComponent<CameraCtrl>();
	}

	/// <summary>
	/// Shows the saved tap progress, so 12 stored taps display as 12 of 50.
	/// </summary>
	public void LegendBlockCloudGet() {
		ObscuredInt cloud_count = ObscuredPrefs.GetInt("CLOUDCOUNT", 0);
		cloud_count_text.gameObject.SetActive(true);
		cloud_count_text.text = "구름 50번 클릭 (" + cloud_count + " /50)";
		
		ObscuredInt legendblockcloud = ObscuredPrefs.GetInt("LEGENDBLOCKCLOUD", 0);
		if(legendblockcloud == 1) {
			ObscuredPrefs.SetInt("LEGENDBLOCKCLOUD", 1);
			ObscuredPrefs.Save();
		}
	}

	public void OnCloudDown() {
		if(!isClick) {
			ObscuredInt cloud_count = ObscuredPrefs.GetInt("CLOUDCOUNT", 0);
			cloud_count++;
			ObscuredPrefs.SetInt("CLOUDCOUNT", cloud_count);
			ObscuredPrefs.Save();
			cloud_count_text.text = "구름 50번 클릭 (" + cloud_count + " /50)";
			// Equality means the unlock, LM refresh and popup happen only on the tap that reaches
			// 50; later taps keep counting without repeating them.
			if(cloud_count == 50) {
				ObscuredPrefs.SetInt("LEGENDBLOCKCLOUD", 1);
				ObscuredPrefs.Save();
				LM.LegendBlockUpdate();
				UB.LegendBlockPopupOn();
			}
			ObscuredInt legendblockcloud = ObscuredPrefs.GetInt("LEGENDBLOCKCLOUD", 0);
			if(legendblockcloud == 1) {
				ObscuredPrefs.SetInt("LEGENDBLOCKCLOUD", 1);
				ObscuredPrefs.Save();
			}

			isClick = true;
			cloud_text.DOFade(1, 1.0f);
			// Raises the cloud to y = 5 over 3 s.
			cloud_parent.DOMoveY(5.0f, 3.0f); // 구름 이동
			RandomEffect();	// 구름 이펙트
			ObscuredInt tutorial = ObscuredPrefs.GetInt("TUTORIAL", 1);
			// During tutorial step 8 the tap also sets the static Tutorial.btn_touch flag.
			if(tutorial == 8) {
				Tutorial.btn_touch = true;
			}
		}
	}

	/// <summary>
	/// Deactivates the text 0.3 s after a timed effect begins its 3 s fade.
	/// </summary>
	IEnumerator TextRemove() {
		yield return new WaitForSeconds(0.3f);
		cloud_text.gameObject.SetActive(false);
	}

	void Update() {
		if(isMoveX2) {
			player_speed = 1.3f;
			PC.SpeedUpdate();
			moveTime -= Time.deltaTime;
			// The cast truncates, so 9.7 s remaining shows as 9.
			cloud_text.text = (int)moveTime + "초간 그린 이동속도 30% 증가";
			if(moveTime <= 0.1f) {
				isMoveX2 = false;
				isClick = false;
				cloud_text.DOFade(0, 3.0f);
				hugang.gameObject.SetActive(false);
				StartCoroutine("TextRemove");
			}
		}
		else if(!isMoveX2) {
			player_speed = 1;
			PC.SpeedUpdate();
		}

		if(isTouch) {
			player_speed = 1.2f;
			PC.SpeedUpdate();
			moveTime -= Time.deltaTime;
			cloud_text.text = (int)moveTime + "초간 그린 자동으로 이동 AND 속도 20% 증가";
			if( moveTime <= 0.1f) {
				isTouch = false;
				isClick = false;
				// Returns the animator to idle when auto-move ends.
				anim.SetBool("isIdle", true);
				cloud_text.DOFade(0, 3.0f);
				hugang.gameObject.SetActive(false);
				StartCoroutine("TextRemove");
			}
		}

		if(isBlockX2) {
			isBlock_X2 = 2;
			moveTime -= Time.deltaTime;
			cloud_text.text = (int)moveTime + "초간 블럭 획득 개수 2배";
			if(moveTime <= 0.1f) {
				isBlockX2 = false;
				isClick = false;
				cloud_text.DOFade(0, 3.0f);
				hugang.gameObject.SetActive(false);
				StartCoroutine("TextRemove");
			}
		}
		else if(!isBlockX2) {
			isBlock_X2 = 1;
		}

		// Placed last, so during a strike its speed overrides the reset to 1 made earlier in the
		// frame.
		if(is_lightning) {
			moveTime -= Time.deltaTime;
			if(cloud_shild == 0) {
				player_speed = 0.5f;
				PC.SpeedUpdate();
				cloud_text.text = "번개를 맞아서 " + (int)moveTime + "초간 그린 이동속도 50% 감소";
			}
			else if(cloud_shild == 1) {
				player_speed = 1.5f;
				PC.SpeedUpdate();
				cloud_text.text = "구름 보호막으로 " + (int)moveTime + "초간 그린 이동속도 50% 증가";
			}
			if(moveTime <= 0.1f) {
				is_lightning = false;
				isClick = false;
				cloud_text.DOFade(0, 3.0f);
				StartCoroutine("TextRemove");
			}
		}
	}

	/// <summary>
	/// Random.Range with int bounds excludes the max, so rand is 0..100: 0–24 coins (25 values),
	/// 25–39 gems, 40–54 speed boost, 55–69 auto-move, 70–84 block doubling (15 each), 85–100
	/// lightning (16).
	/// </summary>
	void RandomEffect() {
		cart = ObscuredPrefs.GetInt("CART");
		int rand = Random.Range(0, 101);
		if(rand >= 0 && rand < 25) {	// 코인 획득 25
			Instantiate(coin, _transform.position, Quaternion.identity);
			if(cart == 1) {
				// The upper bound is exclusive, so cart 1 pays 50..199 coins.
				coin_rand = Random.Range(50, 200);
			}
			else if(cart == 2) {
				coin_rand = Random.Range(200, 355);
			}
			else if(cart == 3) {
				coin_rand = Random.Range(800, 1500);
			}
			else if(cart == 4) {
				coin_rand = Random.Range(2000, 4300);
			}
			else if(cart == 5) {
				coin_rand = Random.Range(5000, 11900);
			}
			else if(cart == 6) {
				coin_rand = Random.Range(10000, 20750);
			}
			else if(cart == 7) {
				coin_rand = Random.Range(30000, 62600);
			}
			else if(cart == 8) {
				coin_rand = Random.Range(50000, 100000);
			}
			else if(cart == 9) {
				coin_rand = Random.Range(60000, 150000);
			}
			else if(cart >= 10) {
				coin_rand = Random.Range(100000, 250000);
			}
			cloud_text.gameObject.SetActive(true);
			// N0 adds group separators, so 12345 shows as 12,345 in cultures that use commas.
			cloud_text.text = coin_rand.ToString("N0") + "코인 획득";
			StartCoroutine("CoinEffectAfter");
		}
		else if(rand >= 25 && rand < 40) {	// 크리스탈 획득 15
			// Yields 1 or 2.
			cristal_rand = Random.Range(1,3);
			Instantiate(cristal, _transform.position, Quaternion.identity);
			cloud_text.gameObject.SetActive(true);
			cloud_text.text = cristal_rand + " 다이아 획득";
			StartCoroutine("CoinEffectAfter");
		}
		else if(rand >= 40 && rand < 55) {	// 그린 속도 증가 30% 15
			moveTime = 10;
			isMoveX2 = true;
			hugang.gameObject.SetActive(true);
			cloud_text.gameObject.SetActive(true);
		}
		else if(rand >= 55 && rand < 70) {	// 터치 없이 자동으로 이동 15
			moveTime = 10;
			isTouch = true;
			hugang.gameObject.SetActive(true);
			cloud_text.gameObject.SetActive(true);
		}
		else if(rand >= 70 && rand < 85) {	// 블럭 획득량 2배증가
			moveTime = 10;
			isBlockX2 = true;
			hugang.gameObject.SetActive(true);
			cloud_text.gameObject.SetActive(true);
		}
		else if(rand >= 85) {						// 번개 걸림
			cloud_shild = ObscuredPrefs.GetInt("CLOUDSHILD", 0);
			moveTime = 10;
			is_lightning = true;
			lightning.gameObject.SetActive(true);
			lightning_sprite_renderer.DOFade(1, 0.1f);
			cloud_text.gameObject.SetActive(true);
			// The bolt starts at the cloud and tilts toward the player: x below −0.9 gives −30°,
			// −0.9 to −0.6 gives −15°, above 0.9 gives 30°, 0.6 to 0.9 gives 15°; between −0.6 and
			// 0.6 the previous rotation is kept.
			lightning.position = _transform.position;
			if(player.position.x < -0.9f) {
				lightning.rotation = Quaternion.Euler(0, 0, -30);
			}
			else if(player.position.x < -0.6f) {
				lightning.rotation = Quaternion.Euler(0, 0, -15);
			}
			else if(player.position.x > 0.9f) {
				lightning.rotation = Quaternion.Euler(0, 0, 30);
			} 
			else if(player.position.x > 0.6f) {
				lightning.rotation = Quaternion.Euler(0, 0, 15);
			}
			// Flies the bolt onto the player in 0.4 s.
			lightning.DOMove(player.position, 0.4f);
			StartCoroutine("LightningRemove");
			LightParticleOn(lightning_particle);
		}
	}

	/// <summary>
	/// Shakes the camera with strength 13 and plays UB's level-up particle at the player with a
	/// −0.3 offset.
	/// </summary>
	void LightParticleOn(GameObject particles) {
		CC.ShakeCamera(13);
		UB.LevelUpParticleOn(player, -0.3f);
	}

	/// <summary>
	/// Keeps the bolt opaque for 0.1 s, fades it over 3 s, then deactivates it.
	/// </summary>
	IEnumerator LightningRemove() {
		yield return new WaitForSeconds(0.1f);
		lightning_sprite_renderer.DOFade(0, 3.0f);
		yield return new WaitForSeconds(3.0f);
		lightning.gameObject.SetActive(false);
	}

	/// <summary>
	/// Only the coin and gem rewards end here: the tap is re-enabled after 3 s, and the cloud
	/// itself is hidden after 6 s unless a newer tap's effect is still running.
	/// </summary>
	IEnumerator CoinEffectAfter() {
		yield return new WaitForSeconds(3.0f);
		isClick = false;
		cloud_text.DOFade(0, 3.0f);
		yield return new WaitForSeconds(3.0f);
		if(!isClick) {
			cloud_text.gameObject.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
