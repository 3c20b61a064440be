/*
 * Stand-in for the native share plug-in: no share sheet here, it reports what it would share.
 */
using UnityEngine;

public class NativeShare : MonoBehaviour
{
    public string sharedText;
    public string sharedUrl;

    public void Share(string text, string subject, string url, string title)
    {
        sharedText = text;
        sharedUrl = url;
        print("Share: " + text + " " + url);
    }
}
