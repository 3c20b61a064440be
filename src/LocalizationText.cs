/*
 * Replaces this Text's content at Awake with the localized value for key.
 */
using UnityEngine;
using UnityEngine.UI;
public class LocalizationText : MonoBehaviour
{
    public string key="";
    private void Awake()
    {
        GetComponent<Text>().text = Singleton<LocalizationManager>.Instance.GetValue(key);
    }
}
