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
        startPos = GetObj("BridStart").transform.position;
        endPos = GetObj("BridEnd").transform.position;
        Move();
    }

    void Move()
    {
        Vector3 vector3;
        if(isRight)
        {
            vector3 = startPos;
           transform.rotation= Quaternion.Euler(0, 180, 0);      
        }
        else
        {
            vector3 = endPos;
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
       transform.DOMoveX(vector3.x,3).SetEase(Ease.Linear).OnComplete(()=> 
        {
            isRight = !isRight;
            Invoke("Move",5);
        });
    }
}
