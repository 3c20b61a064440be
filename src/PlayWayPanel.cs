/*
 * Hides the how-to-play panel when closed.
 */
using UnityEngine;

public class PlayWayPanel : MonoBehaviour
{
    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
