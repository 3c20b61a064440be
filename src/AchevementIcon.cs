/*
 * Shows one achievement slot in a grid of nine per page. The slot number comes from the object's
 * name, and the achievement id comes from that number and the manager's current page. The question
 * object stays visible until that achievement is unlocked. A click opens either the big image view
 * or the hint view.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchevementIcon : MonoBehaviour
{
    public Image image;
    public GameObject question;
    [HideInInspector] private int currentAchevementId;
    
    private int startId;
    Button btn;

    public AchievementPanel achievementPanel;

    public GameObject panel1;
    public GameObject panel2;

    private bool isPanel1;


    // Start is called before the first frame update
    void Start()
    {
        // The click listener is attached before the first refresh, so the slot reacts to clicks
        // from its first frame.
        btn = GetComponent<Button>();
        btn.onClick.AddListener(OnClick);
        ChangeAchievement();
    }
    
    public void ChangeAchievement()
    {
        if(startId==0)
        {
            // This runs once, because startId stays nonzero afterwards. A name such as
            // "Achievement3" becomes " 3", and int.Parse accepts the leading space, so startId is
            // 3.
            startId = int.Parse(gameObject.name.Replace("Achievement", " "));
        }
        // Ids are 1-based. For example, startId 3 on page 2 gives 3 + 1 * 9 = 12.
        currentAchevementId =startId + (Singleton1<AchievementManager>.Instance.currentPage - 1) *9;
        // Past the last achievement the method returns before touching the image or the overlay,
        // so they keep what the previous page showed. AchievementContent hides such slots.
        if (currentAchevementId > Singleton1<AchievementManager>.Instance._AchievementGrounp.achievementGrounps.Length)
        {
            return;
        }
        image.sprite = Singleton1<AchievementManager>.Instance.GetSpAchievement(currentAchevementId);
        if (Singleton1<AchievementManager>.Instance.ContainsAchievement(Singleton1<AchievementManager>.Instance.GetAchievementName(currentAchevementId)))
        {
            OpenAchievement();
        }
        else
            CloseAchievement();
        
    }

    public void CloseAchievement()
    {
        // isPanel1 records whether the slot is unlocked; OnClick reads it.
        isPanel1 = false;
        question.SetActive(true);
    }

    public void OpenAchievement()
    {
        isPanel1 = true;
        question.SetActive(false);
    }

    public int GetAchevementId()
    {
        // This uses the same formula as ChangeAchievement, but recomputes from the current page
        // instead of reading the stored id.
        return startId + (Singleton1<AchievementManager>.Instance.currentPage - 1) * 9;
    }
    
    public void OnClick()
    {
         // Unlocked slots fill and open the big image panel. Locked ones fill the hint and open
         // the second panel.
         if(isPanel1)
         {
             achievementPanel.ShowBigImage(currentAchevementId);
             panel1.SetActive(true);
             return;
         }
         
         achievementPanel.ShowTip(currentAchevementId);
         panel2.SetActive(true);
    }

}
