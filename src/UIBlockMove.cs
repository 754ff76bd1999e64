/*
 * Flies a reusable UI block to the panel that matches its tag, pulses that panel, then parks the
 * block and switches it off. Awake caches the Transforms of eighteen tagged target panels, and
 * each OnEnable reads the block's own tag to start one three-step chain: a 0.5 s DOTween move, a
 * coroutine that hides the block and grows the panel to 1.5, and a coroutine that starts the
 * panel's return to 1 and resets the block. The cached Transforms are the only state shared
 * between steps. Because OnEnable fires on every activation, setting the object active again
 * starts a fresh cycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;


// 새로운 블럭 생성을 위한 스크립트

public class UIBlockMove : MonoBehaviour
{
    GameObject Block;   // 블럭(첫 생성)

    /// <summary>
    /// Return point for the block. Every cycle ends by moving the block to this Transform's world
    /// position, so the next activation's move tween starts from here. It must be assigned before a
    /// cycle ends, or the reset line throws.
    /// </summary>
    public Transform UIBlockCreate; // MainBlockPos 게임오브젝트(같은 자리)

    // Transform
    private Transform _transform;
    // 각 블럭 이동 위치
    private Transform pink_panel_pos;    
    private Transform gray_panel_pos;
    private Transform navy_panel_pos;
    private Transform red_panel_pos;
    private Transform brown_panel_pos;
    private Transform green_panel_pos;
    private Transform yellow_panel_pos;
    private Transform blue_panel_pos;
    private Transform purple_panel_pos;
    private Transform white_panel_pos;
    private Transform coin_panel_pos;       // 코인(2블럭 병합)    
    private Transform cristal_panel_pos;    // 크리스탈(3블럭 병합)    
    /// <summary>
    /// The two-colour targets are driven exactly like the single colours; only the tag and the
    /// target differ.
    /// </summary>
    private Transform brownYellow_panel_pos;    // 2조각 블럭
    private Transform redOrange_panel_pos;
    private Transform whiteYellow_panel_pos;
    private Transform pinkGray_panel_pos;
    private Transform greenRed_panel_pos;
    private Transform grayBrown_panel_pos;


    /// <summary>
    /// Runs once, before the first OnEnable, so the panels are cached when the first cycle starts.
    /// FindGameObjectWithTag returns null for a tag with no active object, and the chained
    /// GetComponent then throws, leaving the later fields unset. Every listed tag must therefore be
    /// on an active object when this runs.
    /// </summary>
    void Awake()
    {
        // Cached once so every tween and coroutine below acts on this block's own Transform.
        _transform = GetComponent<Transform>();

        pink_panel_pos = GameObject.FindGameObjectWithTag("UIPINK").GetComponent<Transform>();
        gray_panel_pos = GameObject.FindGameObjectWithTag("UIGRAY").GetComponent<Transform>();
        navy_panel_pos = GameObject.FindGameObjectWithTag("UINAVY").GetComponent<Transform>();
        red_panel_pos = GameObject.FindGameObjectWithTag("UIRED").GetComponent<Transform>();
        brown_panel_pos = GameObject.FindGameObjectWithTag("UIBROWN").GetComponent<Transform>();
        green_panel_pos = GameObject.FindGameObjectWithTag("UIGREEN").GetComponent<Transform>();
        yellow_panel_pos = GameObject.FindGameObjectWithTag("UIYELLOW").GetComponent<Transform>();
        blue_panel_pos = GameObject.FindGameObjectWithTag("UIBLUE").GetComponent<Transform>();
        purple_panel_pos = GameObject.FindGameObjectWithTag("UIPURPLE").GetComponent<Transform>();
        white_panel_pos = GameObject.FindGameObjectWithTag("UIWHITE").GetComponent<Transform>();
        coin_panel_pos = GameObject.FindGameObjectWithTag("UICOIN").GetComponent<Transform>();
        cristal_panel_pos = GameObject.FindGameObjectWithTag("UICRISTAL").GetComponent<Transform>();
        brownYellow_panel_pos = GameObject.FindGameObjectWithTag("UIBROWNYELLOW").GetComponent<Transform>();
        redOrange_panel_pos = GameObject.FindGameObjectWithTag("UIREDORANGE").GetComponent<Transform>();
        whiteYellow_panel_pos = GameObject.FindGameObjectWithTag("UIWHITEYELLOW").GetComponent<Transform>();
        pinkGray_panel_pos = GameObject.FindGameObjectWithTag("UIPINKGRAY").GetComponent<Transform>();
        greenRed_panel_pos = GameObject.FindGameObjectWithTag("UIGREENRED").GetComponent<Transform>();
        grayBrown_panel_pos = GameObject.FindGameObjectWithTag("UIGRAYBROWN").GetComponent<Transform>();

    }

    void OnEnable()
    {
        // The block's tag, not any field, selects the target. A tag not listed here matches no
        // case, so nothing starts and the block stays active where it is.
        switch (gameObject.tag)
        {
            case "UIPINKBLOCK":
                BlockPinkMove();
                break;

            case "UIGRAYBLOCK":
                BlockGrayMove();
                break;

            case "UINAVYBLOCK":
                BlockNavyMove();
                break;

            case "UIREDBLOCK":
                BlockRedMove();
                break;

            case "UIBROWNBLOCK":
                BlockBrownMove();
                break;

            case "UIGREENBLOCK":
                BlockGreenMove();
                break;

            case "UIYELLOWBLOCK":
                BlockYellowMove();
                break;

            case "UIBLUEBLOCK":
                BlockBlueMove();
                break;

            case "UIWHITEBLOCK":
                BlockWhiteMove();
                break;

            case "UIPURPLEBLOCK":
                BlockPurpleMove();
                break;

            // The coin and cristal cases differ from the rest only in the starting scale their
            // Move methods set.
            case "UICOINBLOCK":
                BlockCoinMove();
                break;

            case "UICRISTALBLOCK":
                BlockCristalMove();
                break;

            case "UIBROWNYELLOWBLOCK":
                BlockBrownYellowMove();
                break;

            case "UIREDORANGEBLOCK":
                BlockRedOrangeMove();
                break;

            case "UIWHITEYELLOWBLOCK":
                BlockWhiteYellowMove();
                break;

            case "UIPINKGRAYBLOCK":
                BlockPinkGrayMove();
                break;

            case "UIGREENREDBLOCK":
                BlockGreenRedMove();
                break;

            case "UIGRAYBROWNBLOCK":
                BlockGrayBrownMove();
                break;

        }

    }

    /// <summary>
    /// Step one of the pink cycle, at t = 0. The scale reset is needed because the previous cycle
    /// left the block at scale 0; without it a reused block would fly in invisible.
    /// </summary>
    private void BlockPinkMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        // DOMove starts from wherever the block is now, normally UIBlockCreate, and arrives at t =
        // 0.5 s. The panel position is read once here, so a panel that moves during the flight is
        // not followed.
        _transform.DOMove(pink_panel_pos.position, 0.5f);

        // The coroutine belongs to this MonoBehaviour, so deactivating the block before the chain
        // finishes stops the remaining steps.
        StartCoroutine(BlockPinkScaleUp());
    }

    /// <summary>
    /// Resumes at t = 0.5 s, just as the move ends. The wait must equal the DOMove duration; if it
    /// were shorter, the block would vanish mid-flight.
    /// </summary>
    IEnumerator BlockPinkScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        // Scale 0 hides the block instead of deactivating it, because SetActive(false) here would
        // stop the coroutine that still has to shrink the panel and reset the block.
        _transform.localScale = new Vector3(0, 0, 0);
        // The float overload scales all three axes, growing the panel from its current scale to
        // 1.5 by t = 0.7 s.
        pink_panel_pos.DOScale(1.5f, 0.2f);

        // If the block is deactivated in the 0.2 s before this coroutine resumes, the panel stays
        // at 1.5, since nothing else here shrinks it.
        StartCoroutine(BlockPinkScaleDown());
    }

    IEnumerator BlockPinkScaleDown()
    {
        // Resumes at t = 0.7 s, when the panel has just reached 1.5.
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        // This tween runs on the panel's Transform, so it keeps going after the block is switched
        // off below and ends at t = 0.9 s. The panel always settles at scale 1, whatever its
        // earlier size was.
        pink_panel_pos.DOScale(1, 0.2f);

        // The reset must happen before deactivation so the next DOMove starts from the spawn
        // point, not from the panel.
        _transform.position = UIBlockCreate.position;
        // Ends the cycle. The block waits at UIBlockCreate with scale 0 until it is activated
        // again.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Same cycle as pink, reached through the UIGRAYBLOCK tag and aimed at the UIGRAY panel. The
    /// 0.5, 0.2 and 0.2 s timings are repeated in every colour and must change together.
    /// </summary>
    private void BlockGrayMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(gray_panel_pos.position, 0.5f);

        StartCoroutine(BlockGrayScaleUp());
    }

    IEnumerator BlockGrayScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        gray_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockGrayScaleDown());
    }

    IEnumerator BlockGrayScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        gray_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Navy cycle: the UINAVYBLOCK tag leads to the object tagged UINAVY.
    /// </summary>
    private void BlockNavyMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(navy_panel_pos.position, 0.5f);

        StartCoroutine(BlockNavyScaleUp());
    }

    IEnumerator BlockNavyScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        navy_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockNavyScaleDown());
    }

    IEnumerator BlockNavyScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        navy_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Red cycle, entered from UIREDBLOCK; the pulse and reset steps follow it exactly as for pink.
    /// </summary>
    private void BlockRedMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(red_panel_pos.position, 0.5f);

        StartCoroutine(BlockRedScaleUp());
    }

    IEnumerator BlockRedScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        red_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockRedScaleDown());
    }

    IEnumerator BlockRedScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        red_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Brown cycle. Like every colour, it starts from scale 1 and ends hidden at scale 0.
    /// </summary>
    private void BlockBrownMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(brown_panel_pos.position, 0.5f);

        StartCoroutine(BlockBrownScaleUp());
    }

    IEnumerator BlockBrownScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        brown_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockBrownScaleDown());
    }

    IEnumerator BlockBrownScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        brown_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Green cycle. Its target position is captured when the tween starts, so moving the green
    /// panel later has no effect on the flight.
    /// </summary>
    private void BlockGreenMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(green_panel_pos.position, 0.5f);

        StartCoroutine(BlockGreenScaleUp());
    }

    IEnumerator BlockGreenScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        green_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockGreenScaleDown());
    }

    IEnumerator BlockGreenScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        green_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Yellow cycle, timed 0.5 s out, 0.2 s up and 0.2 s down like the others.
    /// </summary>
    private void BlockYellowMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(yellow_panel_pos.position, 0.5f);

        StartCoroutine(BlockYellowScaleUp());
    }

    IEnumerator BlockYellowScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        yellow_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockYellowScaleDown());
    }

    IEnumerator BlockYellowScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        yellow_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Blue cycle, entered from UIBLUEBLOCK.
    /// </summary>
    private void BlockBlueMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(blue_panel_pos.position, 0.5f);

        StartCoroutine(BlockBlueScaleUp());
    }

    IEnumerator BlockBlueScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        blue_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockBlueScaleDown());
    }

    IEnumerator BlockBlueScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        blue_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Purple cycle. The switch lists it after white, but the order of cases has no effect.
    /// </summary>
    private void BlockPurpleMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(purple_panel_pos.position, 0.5f);

        StartCoroutine(BlockPurpleScaleUp());
    }

    IEnumerator BlockPurpleScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        purple_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockPurpleScaleDown());
    }

    IEnumerator BlockPurpleScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        purple_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// White cycle. Switching the block off during its flight stops the chain before the panel
    /// grows.
    /// </summary>
    private void BlockWhiteMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(white_panel_pos.position, 0.5f);

        StartCoroutine(BlockWhiteScaleUp());
    }

    IEnumerator BlockWhiteScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        white_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockWhiteScaleDown());
    }

    IEnumerator BlockWhiteScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        white_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Brown-yellow two-colour cycle, reached through UIBROWNYELLOWBLOCK and aimed at
    /// UIBROWNYELLOW.
    /// </summary>
    private void BlockBrownYellowMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(brownYellow_panel_pos.position, 0.5f);

        StartCoroutine(BlockBrownYellowScaleUp());
    }

    IEnumerator BlockBrownYellowScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        brownYellow_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockBrownYellowScaleDown());
    }

    IEnumerator BlockBrownYellowScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        brownYellow_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Red-orange cycle. The block flies at scale 1, the same as the single colours.
    /// </summary>
    private void BlockRedOrangeMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(redOrange_panel_pos.position, 0.5f);

        StartCoroutine(BlockRedOrangeScaleUp());
    }

    IEnumerator BlockRedOrangeScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        redOrange_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockRedOrangeScaleDown());
    }

    IEnumerator BlockRedOrangeScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        redOrange_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// White-yellow cycle, entered from UIWHITEYELLOWBLOCK.
    /// </summary>
    private void BlockWhiteYellowMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(whiteYellow_panel_pos.position, 0.5f);

        StartCoroutine(BlockWhiteYellowScaleUp());
    }

    IEnumerator BlockWhiteYellowScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        whiteYellow_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockWhiteYellowScaleDown());
    }

    IEnumerator BlockWhiteYellowScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        whiteYellow_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Pink-gray cycle. Its panel is pulsed independently of the single pink and gray panels.
    /// </summary>
    private void BlockPinkGrayMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(pinkGray_panel_pos.position, 0.5f);

        StartCoroutine(BlockPinkGrayScaleUp());
    }

    IEnumerator BlockPinkGrayScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        pinkGray_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockPinkGrayScaleDown());
    }

    IEnumerator BlockPinkGrayScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        pinkGray_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Green-red cycle, aimed at the object tagged UIGREENRED.
    /// </summary>
    private void BlockGreenRedMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(greenRed_panel_pos.position, 0.5f);

        StartCoroutine(BlockGreenRedScaleUp());
    }

    IEnumerator BlockGreenRedScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        greenRed_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockGreenRedScaleDown());
    }

    IEnumerator BlockGreenRedScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        greenRed_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Gray-brown cycle, the last of the two-colour blocks.
    /// </summary>
    private void BlockGrayBrownMove()
    {
        _transform.localScale = new Vector3(1f, 1f, 1f);
        _transform.DOMove(grayBrown_panel_pos.position, 0.5f);

        StartCoroutine(BlockGrayBrownScaleUp());
    }

    IEnumerator BlockGrayBrownScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        grayBrown_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockGrayBrownScaleDown());
    }

    IEnumerator BlockGrayBrownScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        grayBrown_panel_pos.DOScale(1, 0.2f);

        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    private void BlockCoinMove()        // 코인 블럭 무브
    {
        // Starts at half size instead of 1, so the coin block arrives at 0.5 scale. The rest of
        // the cycle, including the panel's 1.5 pulse, matches the colour blocks.
        _transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        _transform.DOMove(coin_panel_pos.position, 0.5f);

        StartCoroutine(BlockCoinScaleUp());
    }

    IEnumerator BlockCoinScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        // The block is hidden at 0 no matter what size it flew at, so the next activation again
        // relies on BlockCoinMove to restore 0.5.
        _transform.localScale = new Vector3(0, 0, 0);
        // The panel grows to 1.5 even though the block arrived smaller; the pulse size does not
        // depend on the block's scale.
        coin_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockCoinScaleDown());
    }

    IEnumerator BlockCoinScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        coin_panel_pos.DOScale(1, 0.2f);

        // Parks the coin block at this instance's UIBlockCreate, so its next flight starts there.
        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

    private void BlockCristalMove()     // 크리스탈 블럭 무브
    {
        // Uses 0.65 instead of 0.5 or 1. This starting size is the only difference between the
        // cristal flight and the coin one.
        _transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
        _transform.DOMove(cristal_panel_pos.position, 0.5f);

        StartCoroutine(BlockCristalScaleUp());
    }

    IEnumerator BlockCristalScaleUp()
    {
        yield return new WaitForSeconds(0.5f);      // 이동시간을 0.5초라서        

        _transform.localScale = new Vector3(0, 0, 0);
        // Same 0.2 s pulse to 1.5 on the cristal panel, timed from the end of the 0.5 s flight.
        cristal_panel_pos.DOScale(1.5f, 0.2f);

        StartCoroutine(BlockCristalScaleDown());
    }

    IEnumerator BlockCristalScaleDown()
    {
        yield return new WaitForSeconds(0.2f);      // 이동시간을 0.2초라서        

        cristal_panel_pos.DOScale(1, 0.2f);

        // Reset before deactivating, as in every cycle, so the next flight starts from
        // UIBlockCreate with the scale that BlockCristalMove sets.
        _transform.position = UIBlockCreate.position;
        gameObject.SetActive(false);
    }

}
