/*
 * Forwards a click to GetTipPanel.OpenTip with this object's tipNum.
 */
using UnityEngine;

public class ShowTIp : MonoBehaviour
{
    public int tipNum;

    public GetTipPanel getTip;

    public void Show()
    {
        getTip.OpenTip(tipNum);
    }
}
