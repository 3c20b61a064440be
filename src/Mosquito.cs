/*
 * Moves the mosquito back and forth along x between MosquitoStart and MosquitoEnd, taking 5 s per
 * leg. It faces the other way on the return leg. Two buttons pause and resume the current leg.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Mosquito : BaseProp
{
    private bool isRight;
    /// <summary>
    /// 临时数据
    /// </summary>
    private Vector3 targetPos;

    public Button rightBtn, leftBtn;
    private Tweener tweener;
    protected override void Start()
    {
        base.Start();
        // The first leg heads toward MosquitoEnd.
        isRight = true;
        rightBtn.onClick.AddListener(Pause);
        leftBtn.onClick.AddListener(Play);
        PlayMove();
    }
    public void PlayMove()
    {
        if (isRight)
        {
            // Markers are read at the start of each leg, so moving them affects the next leg.
            targetPos = GetObj("MosquitoEnd").transform.position;
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            targetPos = GetObj("MosquitoStart").transform.position;
            // A 180° turn about y mirrors the sprite for the return leg.
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        tweener = transform.DOMoveX(targetPos.x, 5).SetEase(Ease.Linear)
            .OnComplete(() => {
            // Each completed leg flips the direction and replaces tweener with a new tween, so
            // Play and Pause always act on the leg in progress.
            isRight = !isRight;
            PlayMove();
        });
    }
    public void Play()
    {
        if (this.gameObject.activeSelf)
        {
            tweener.Play();
        }
    }
    public void Pause()
    {
        if (this.gameObject.activeSelf)
        {
            tweener.Pause();
        }
    }
}
