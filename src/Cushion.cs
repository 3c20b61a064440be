/*
 * Reveals HiddenClose, slides the Cushion object to CushionEnd's x over two seconds, then destroys
 * this object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// P1毯子
/// </summary>
public class Cushion : BaseProp{

    public void Action() {
        OpenObj("HiddenClose");
        GetObj("Cushion").transform.DOMoveX(GetObj("CushionEnd").transform.position.x,2f).OnComplete(()=> {
            Destroy(gameObject);
        });
    }
}
