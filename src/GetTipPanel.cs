/*
 * Shows up to three hints for the saved level. Start hides the covers of slots with no hint text.
 * OpenTip then replaces a slot's cover with its hint text from GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetTipPanel : MonoBehaviour
{
    public GameObject tipContent;

    public GameObject[] ShowItem;

    public GameObject[] hideItem;

    int level;

    int tipNum;

    public void Start()
    {
        level = PlayerPrefs.GetInt(Constant.currentLevel, 1);
        // Hint slots are indexed 0 to 2, matching the ShowItem and hideItem arrays.
        for (int i = 0; i < 3; i++)
        {
            if (string.IsNullOrEmpty(Singleton<GameManager>.Instance.GetTip(level,i)))
            {
                hideItem[i].SetActive(false);
            }
        }
    }

    public void OpenTip(int num)
    {
        tipNum = num;
        ShowTip();
    }

    public void ShowTip()
    {
        print(tipNum);
        print(level);
        hideItem[tipNum].SetActive(false);
        ShowItem[tipNum].GetComponent<TipCOntent>().ChangeText(
            Singleton<GameManager>.Instance.GetTip(level, tipNum));
        ShowItem[tipNum].SetActive(true);
        
    }
}
