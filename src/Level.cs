/*
 * One level-select button. It maps its fixed slot number and GameManager's page multiple to a
 * level number, which locks or unlocks it against the highest reached level. It shows a completion
 * badge, animated only the first time after a level is completed. Clicking saves the level and
 * loads the escape scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using DG.Tweening;


public class Level : MonoBehaviour
{
    public Image image;

    int level;

    int startLevel;

    public GameObject panel;

    public GameObject Qiao;

    public GameObject question;

    private void Start()
    {
        // Objects are named "level" plus a number. The replacement leaves " 3", which int.Parse
        // accepts.
        startLevel = int.Parse(this.gameObject.name.Replace("level", " "));
        transform.GetComponent<Button>().onClick.AddListener(OnClick);
        Qiao.SetActive(false);
        ChangeLevel();
    }

    public void OnClick()
    {

        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        PlayerPrefs.SetInt(Constant.currentLevel, level);
        SceneManager.LoadScene("EscapeClass");
    }

    public void ChangeLevel()
    {
        // Six levels per page: slot 3 with multiple 2 gives 3 + 6 = 9.
        level = startLevel + (Singleton<GameManager>.Instance.multiple - 1) * 6;
        if (level <= Singleton<GameManager>.Instance.currenMaxLevel)
        {
            OpenLevel();
        }
        else
        {
            CloseLevel();
        }

        if (Singleton<GameManager>.Instance != null)
        {
            // Icons are stored 1-based by level, so level 9 uses index 8.
            image.sprite = Singleton<GameManager>.Instance._levelIconGrounp.levelIconGrounp[level - 1];
        }


    }

    public int GetLevel()
    {
        return level;
    }
    /// <summary>
    /// Disables the click and covers the button. Levels past MaxLevel also get a question mark on a
    /// fully black cover.
    /// </summary>
    public void CloseLevel()
    {
        GetComponent<Button>().enabled = false;

        panel.SetActive(true);

        Qiao.SetActive(false);

        if (level > Constant.MaxLevel)
        {
            question.SetActive(true);
            panel.GetComponent<Image>().color = new Color(0,0,0,1);
        }
        else
        {
            question.SetActive(false);
        }
    }

    public void OpenLevel()
    {
        GetComponent<Button>().enabled = true;

        panel.SetActive(false);
        question.SetActive(false);

        // The key's value 0 marks a level completed but not yet shown. It plays the badge
        // animation from the centre back to the badge's own spot, then stores 1 so later visits
        // just show the badge.
        if (PlayerPrefs.HasKey("XLY" + level + "Complete"))
        {
            if (PlayerPrefs.GetInt("XLY" + level + "Complete") == 0)
            {
                // The badge's place is saved before it jumps to the centre, so the tween can
                // return it there.
                Vector3 badgePosition = Qiao.transform.localPosition;
                Qiao.transform.localPosition = Vector3.zero;
                Qiao.SetActive(true);
                Qiao.transform.localScale = Vector3.one;
                Qiao.transform.DOScale(new Vector3(0.5f,0.5f,1), 0.2f).SetDelay(0.3f);
                Qiao.transform.DOLocalMove(badgePosition, 0.2f).SetDelay(0.5f);

                PlayerPrefs.SetInt("XLY" + level + "Complete", 1);

            }
            else
            {
                Qiao.SetActive(true);
            }
        }
        else
        {
            Qiao.SetActive(false);

        }


    }
}
