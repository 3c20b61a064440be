/*
 * Moves the bird back and forth along X between BridStart and BridEnd with no end. Each 3 s linear
 * move flips isRight on completion and schedules the next Move 5 s later with Invoke.
 */
using DG.Tweening;
using UnityEngine;

public class Brid : BaseProp
{
    private Vector3 startPos;
    private Vector3 endPos;
    private bool isRight;
    protected override void Start()
    {
        base.Start();
        // Positions are read once at start, so later moves of the marker objects are not followed.
        startPos = GetObj("BridStart").transform.position;
        endPos = GetObj("BridEnd").transform.position;
        Move();
    }

    void Move()
    {
        Vector3 target;
        if(isRight)
        {
            target = startPos;
           // Rotating 180 degrees about Y mirrors the sprite for the return leg; isRight starts
           // false, so the first leg goes to endPos.
           transform.rotation= Quaternion.Euler(0, 180, 0);      
        }
        else
        {
            target = endPos;
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
       transform.DOMoveX(target.x,3).SetEase(Ease.Linear).OnComplete(()=> 
        {
            isRight = !isRight;
            Invoke("Move",5);
        });
    }
}
