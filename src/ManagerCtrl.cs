/*
 * Walks the manager sideways at 0.5 units per second and, every six seconds, plays one of six
 * random animations, some of which halt the walk for a while. The Move coroutine and Update share
 * isStop. OnTriggerEnter2D sets the direction flag when a factory tag is touched.
 */
using System.Collections;
using UnityEngine;

public class ManagerCtrl : MonoBehaviour {
  bool _isDir; // false : 왼쪽, true : 오른쪽
  Transform _tr;
  Animator anim;
  bool isStop;

  void Awake() {
    _tr = GetComponent<Transform>();
    anim = GetComponentInChildren<Animator>();
  }

  // Use this for initialization
  void Start () {
    StartCoroutine (Move ());
  }

  IEnumerator Move() {
    while(true) {
      yield return new WaitForSeconds (6.0f);
      // The upper bound is exclusive, so random is 0 to 5 and each branch has a one-in-six chance.
      int random = Random.Range (0, 6);
      if( random == 0 ) {
        anim.SetTrigger("isJump");
        // Keeps walking for the first half second of the jump, then stands still for 0.6 s.
        yield return new WaitForSeconds (0.5f);
        isStop = true;
        yield return new WaitForSeconds (0.6f);
        isStop = false;
      } else if( random == 1 ) {
        anim.SetTrigger("isIdle");
      } else if( random == 2 ) {
        anim.SetTrigger("isIdle1");
        isStop = true;
        // These pauses add to the six-second wait, so such a cycle lasts 7.3 s.
        yield return new WaitForSeconds (1.3f);
        isStop = false;
      } else if( random == 3 ) {
        anim.SetTrigger("isIdle2");
        isStop = true;
        yield return new WaitForSeconds (1.3f);
        isStop = false;
      } else if( random == 4 ) {
        anim.SetTrigger("isIdle3");
        isStop = true;
        yield return new WaitForSeconds (1.3f);
        isStop = false;
      } else if( random == 5 ) {
        anim.SetTrigger("isDance");
      }
    }
  }
	
  // Update is called once per frame
  void Update () {
    if(!isStop) {
      if (_isDir == false) {
        _tr.Translate( (Vector2.right * 0.5f) * Time.deltaTime);
      } else {
        _tr.Translate( (-Vector2.right * 0.5f) * Time.deltaTime);
      }
    }
  }

  void OnTriggerEnter2D(Collider2D coll) {
    switch(coll.tag) {
      case "TOYFACTORY": // 왼쪽일때
      _isDir = false;
      // A negative x scale mirrors the sprite so it faces the way it walks.
      _tr.localScale = new Vector2(1.0f, 1.0f);
      break;
      case "BLOCKFACTORY": // 오른쪽일때
      _isDir = true;
      _tr.localScale = new Vector2(-1.0f, 1.0f);
      break;
    }
  }
   
}
