/*
 * Click ripple effect. On Start the image fades to transparent while scaling to 1 over 0.3
 * seconds, then the object destroys itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ClickQuan : MonoBehaviour
{
    private void Start()
    {
        Player();
    }

    public void Player()
    {
        transform.GetComponent<Image>().DOFade(0f, 0.3f);
        transform.DOScale(1, 0.3f).OnComplete(()=>
        {
            Destroy(gameObject);
        });
    }
}
