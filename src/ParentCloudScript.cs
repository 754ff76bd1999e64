/*
 * Every cooltime seconds, if clound_on is set, resets this object to the origin, restarts the
 * cloud and fires one of three random move animations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

// 클라우드는 25초 마다 1회 등장

public class ParentCloudScript : MonoBehaviour {
  public GameObject cloud;
  public Animator anim;
  public CloudScript CS;
  Transform _transform;
  ObscuredFloat cooltime = 25f; // 구름 생성 쿨타임
  ObscuredInt cloud_rand = 0; // 랜덤생성을 돕는변수
  public bool clound_on = false; // 클라우드 생성을 도와주는 변수

  void Awake() {
    _transform = GetComponent<Transform>();
    CS.LegendBlockCloudGet ();
  }

  void Start () {
    StartCoroutine ( CreateCloud () );
  }

  IEnumerator CreateCloud() {
    while(true) {
      // Read on each loop, so turning the flag on shortens the next wait from 25 to 20 seconds.
      int legend_block = ObscuredPrefs.GetInt ("LEGENDBLOCKCLOUD", 0); //  쿨타임을 5초줄이는 효과
      if(legend_block == 1) {
        cooltime = 20f;
      }
      yield return new WaitForSeconds (cooltime);
      if(clound_on == true) {
        _transform.position = Vector2.zero;
        cloud_rand = Random.Range (0, 3);
        // Turning the cloud off first restarts it even when it is still active.
        cloud.SetActive(false);
        cloud.SetActive(true);
        if(cloud_rand == 0) {
          anim.SetTrigger ("Move1");
        } else if(cloud_rand == 1) {
          anim.SetTrigger ("Move2");
        } else if(cloud_rand == 2) {
          anim.SetTrigger ("Move3");
        }
      }
    }
  }
}
