/*
 * Hint view for a locked achievement. ChangeText fills in the condition text for a 1-based id. The
 * text stays hidden behind the button until a rewarded video finishes through
 * GameManager.ShowAdsVedio, which gets ShowText as its callback. Each enable resets the view to
 * the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementTip : MonoBehaviour
{
    public GameObject getTipBtn;
    public Text text;
    public GameObject showText;
    private void Start()
    {
        getTipBtn.GetComponent<Button>().onClick.AddListener(ShowVedio);
    }

    private void OnEnable()
    {
        getTipBtn.SetActive(true);
        showText.SetActive(false);
    }

    public void ChangeText(int id)
    {
        print(Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps[id - 1].condition);
        text.text = Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps[id - 1].condition;
    }

    void ShowVedio()
    {
        Singleton1<GameManager>.Instance.ShowAdsVedio(ShowText);
    }

    void ShowText()
    {
        getTipBtn.SetActive(false);
        showText.SetActive(true);
    }
}
