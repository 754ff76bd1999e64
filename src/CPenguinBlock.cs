/*
 * When a collider tagged PENGUIN enters this block's trigger, the block slides left by a random
 * 0.5 to 2.3 units over 0.3 seconds with a DOTween move.
 */
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class CPenguinBlock : MonoBehaviour
{
    private Transform _transform;

    void Awake()
    {
        _transform = GetComponent<Transform>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.tag)
        {
            case "PENGUIN":
                float push = Random.Range(0.5f, 2.3f);
                _transform.DOMoveX(transform.position.x - push, 0.3f);
                break;
        }
    }
}
