/*
 * Runs the rabbit worker, which shuttles between the toy and block factories like the pig but
 * advances in short dashes with fading afterimages. RabbitUpdate derives the static speed and dash
 * interval from the Rabbit tables and a saved legend flag, and RabbitGradeUpdate fills the evolve
 * panel; Awake calls both before caching components. Start launches an endless Teleport coroutine
 * that waits coolTime, fades in the three afterimage sprites, nudges the rabbit one unit along
 * _isDir, then schedules RemoveTeleport to fade them out again. Trigger contacts set the velocity,
 * facing and _isDir that the dashes follow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class CRabiitState : MonoBehaviour
{
    Transform _transform;

    Rigidbody2D _rigidbody;

    SpriteRenderer _sprite_renderer;
    SpriteRenderer _sprite_renderer2;
    SpriteRenderer _sprite_renderer3;

    public GameObject _laser;
    public GameObject[] _blocks;
    public GameObject jansang;
    public GameObject jansang2;
    public GameObject jansang3;

    public Image[] RabbitGrade;
    public Image[] RabbitPopupGrade;
    public Image[] RabbitEvolveGrade;
    public Image[] RabbitEvolveBeforePopupGrade;
    public Image[] RabbitEvolveAfterPopupGrade;
    public Image RabbitAfterPopup;
    public Image RabbitAfterPopup2;

    public Text RabbitEvolveBeforeSpd;
    public Text RabbitEvolveAfterSpd;
    public Text RabbitEvolveBeforePersent;
    public Text RabbitEvolveAfterPersent;


    /// <summary>
    /// False while heading right after the toy factory, true while heading left after the block
    /// factory; Teleport reads it to choose the dash direction.
    /// </summary>
    ObscuredBool _isDir = false;

    public static ObscuredFloat _speed = 1f;
    public static ObscuredFloat coolTime = 0.8f;
    public static ObscuredFloat legend_block_speed = 1.0f;
    public static ObscuredFloat legend_block_cooltime = 0f;
    
    // 토끼 업그레이드 
    public void RabbitGradeUpdate()
    {
        int grade = Rabbit.evolveLevel;

        RabbitEvolveBeforeSpd.text = (Rabbit.realSpeed[9] + Rabbit.evolveRealSpeed[Rabbit.evolveLevel]).ToString() + "m/s";
        // The cooldown is shown with two decimals and the 초 unit. The evolve entry is subtracted,
        // so a higher evolve entry shortens the shown wait.
        RabbitEvolveBeforePersent.text = (Rabbit.cooltime[9] - Rabbit.evolvecooltime[Rabbit.evolveLevel]).ToString("n2") + "초";

        if(Rabbit.evolveLevel < 3)
        {
            RabbitEvolveAfterSpd.text = (Rabbit.realSpeed[0] + Rabbit.evolveRealSpeed[Rabbit.evolveLevel + 1]).ToString() + "m/s";
            RabbitEvolveAfterPersent.text = (Rabbit.cooltime[0] - Rabbit.evolvecooltime[Rabbit.evolveLevel + 1]).ToString("n2") + "초";
        }
        else
        {
            Destroy(RabbitAfterPopup.gameObject);
            RabbitAfterPopup2.gameObject.SetActive(true);
        }


        for (int i = 0; i < 4; i++)
        {
            RabbitGrade[i].gameObject.SetActive(false);
            RabbitPopupGrade[i].gameObject.SetActive(false);
            RabbitEvolveGrade[i].gameObject.SetActive(false);
            RabbitEvolveBeforePopupGrade[i].gameObject.SetActive(false);
            RabbitEvolveAfterPopupGrade[i].gameObject.SetActive(false);
        }

        RabbitGrade[grade].gameObject.SetActive(true);
        RabbitPopupGrade[grade].gameObject.SetActive(true);
        RabbitEvolveGrade[grade].gameObject.SetActive(true);
        RabbitEvolveBeforePopupGrade[grade].gameObject.SetActive(true);

        if (Rabbit.evolveLevel < 3)
        {
            RabbitEvolveAfterPopupGrade[grade + 1].gameObject.SetActive(true);
        }
    }


	// 토끼 업데이트
	public static void RabbitUpdate() 
    {
        int legend_block = ObscuredPrefs.GetInt("LEGENDBLOCKRABBIT", 0);

        if(legend_block == 1)
        {
            legend_block_speed = 1.3f;
            legend_block_cooltime = 0.1f;
        }

        // 토끼의 속도와 쿨타임 
        _speed = (Rabbit.speed[Rabbit.level] + Rabbit.evolveSpeed[Rabbit.evolveLevel]) * legend_block_speed;
        // Example: base cooltime 0.8, evolve entry 0.1 and legend bonus 0.1 give 0.8 - 0.1 - 0.1 =
        // 0.6 seconds between dashes.
        coolTime = (Rabbit.cooltime[Rabbit.level] - Rabbit.evolvecooltime[Rabbit.evolveLevel] - legend_block_cooltime);
	}
    
    void Awake()
    {
        _rigidbody = GetComponent<Rigidbody2D>();
        RabbitUpdate();
        RabbitGradeUpdate();
        // Teleport first reads _transform after Start, so caching it after the two update calls
        // here is still in time.
        _transform = GetComponent<Transform>();
        _sprite_renderer = jansang.GetComponent<SpriteRenderer>();
        _sprite_renderer2 = jansang2.GetComponent<SpriteRenderer>();
        _sprite_renderer3 = jansang3.GetComponent<SpriteRenderer>();
    }

    void Start()
    {
        StartCoroutine(Teleport());
    }

    IEnumerator Teleport()
    {
        for(;;)
        {
            // coolTime is read again on each pass, so a later RabbitUpdate changes the next wait.
            yield return new WaitForSeconds(coolTime);

            // The three afterimages appear over staggered durations of 0.1, 0.2 and 0.3 seconds so
            // they trail behind the dash.
            _sprite_renderer.DOFade(0.4f, 0.1f);
            _sprite_renderer2.DOFade(0.4f, 0.2f);
            _sprite_renderer3.DOFade(0.4f, 0.3f);

            // The snapping flag makes DOTween round the tweened x to whole numbers during the
            // 0.1-second move.
            if(!_isDir)
                _transform.DOMoveX(transform.position.x + 1f, 0.1f, true);
            else 
                _transform.DOMoveX(transform.position.x - 1f, 0.1f, true);

            // Started by name, so it must match the RemoveTeleport method name exactly.
            StartCoroutine("RemoveTeleport");
        }

        
    }

    // 잔상 제거 
    IEnumerator RemoveTeleport()
    {
        // Waits just under the 0.1-second dash before fading, and each afterimage lingers slightly
        // longer than the one before it.
        yield return new WaitForSeconds(0.09f);

        _sprite_renderer.DOFade(0f, 1f);
        _sprite_renderer2.DOFade(0f, 1.1f);
        _sprite_renderer3.DOFade(0f, 1.2f);

    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        switch(coll.tag)
        {
            case "TOYFACTORY":
                _isDir = false;
                _transform.localScale = new Vector2(0.9f, 0.9f);
                _laser.SetActive(false);
                _rigidbody.velocity = new Vector2(_speed, 0f);
                break;

            case "BLOCKFACTORY":
                _rigidbody.velocity = new Vector2(-_speed, 0f);
                _isDir = true;
                _transform.localScale = new Vector2(-0.9f, 0.9f);
                _laser.SetActive(true);
                var ran = UnityEngine.Random.Range(0, 2);
                _blocks[ran].SetActive(true);
                break;
        }
    }

}
