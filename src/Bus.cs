/*
 * Plays the opening cutscene. A bus drives in, the backdrop slides aside, and eight characters
 * step off one by one. A final scripted scene then plays between the player and the teacher. Start
 * fills a map from play order 1 to 8 to each character's object array. BusMove chains the DOTween
 * moves and then launches the Delety coroutine, which walks that map in order. At the end it
 * records that the intro has been seen, then either returns to the menu or starts level 1.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 开头的车
/// </summary>
public class Bus : MonoBehaviour
{
    /// <summary>
    /// Keyed by play order, with 1 the teacher through 8 the player. Delety reads it with the
    /// indexer, so every key from 1 to 8 must be present.
    /// </summary>
    Dictionary<int, GameObject[]> dic = new Dictionary<int, GameObject[]>();

    /// <summary>
    /// For each character, index 0 is shown first, then index 1 is shown and walked to the x of
    /// index 2. The player also walks to index 3, and teacher entries 2 to 5 are reused in the
    /// final scene.
    /// </summary>
    public GameObject[] teacher;
    public GameObject[] son;
    public GameObject[] muscle;
    public GameObject[] stunner;
    public GameObject[] girl1;
    public GameObject[] girl2;
    public GameObject[] weakMen;
    public GameObject[] player;

    void Start()
    {
        dic.Add(1, teacher);
        dic.Add(2, son);
        dic.Add(3, muscle);
        dic.Add(4, stunner);
        dic.Add(5, girl1);
        dic.Add(6, girl2);
        dic.Add(7, weakMen);
        dic.Add(8, player);


        // Called only after the map is filled, because the coroutine it eventually starts reads
        // dic.
        BusMove();
    }

    void BusMove()
    {
        // After a one second delay the bus slides to the x of the scene object named BusEnd,
        // taking one second. The background only moves once that tween completes, so the two
        // motions run one after the other.
        transform.DOMoveX(Singleton1<UIGameManager>.Instance.GetObj("BusEnd").transform.position.x, 1).OnComplete(() =>
        {
            Singleton1<UIGameManager>.Instance.scene.bg.transform.DOLocalMoveX(-1440, 2).OnComplete(() =>
          {
              // Starts only after the background reaches local x -1440, two seconds after the bus
              // stops.
              StartCoroutine(Delety());
          }).SetEase(Ease.Linear);
        }).SetEase(Ease.Linear).SetDelay(1);


    }

    /// <summary>
    /// Starts at 1 and advances at the end of each loop pass. It is never reset, so the sequence
    /// runs once per instance.
    /// </summary>
    int currentCharacter = 1;  //当前人物
    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);
        while (currentCharacter <= 8)
        {
            GameObject[] character;
            character = dic[currentCharacter];

            // Characters 1 to 7 each take two seconds: 0.5 s on object 0, then a one second walk
            // with 0.5 s of slack. The seventh therefore finishes about 14 s after the loop
            // begins.
            if (currentCharacter < 8)
            {
                character[0].SetActive(true);
                yield return new WaitForSeconds(0.5f);

                character[0].SetActive(false);
                character[1].SetActive(true);
                character[1].transform.DOMoveX(character[2].transform.position.x, 1).OnComplete(() =>
                   {
                       character[1].SetActive(false);
                   }).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1.5f);
            }

            else
            {
                character[0].SetActive(true);

                yield return new WaitForSeconds(0.5f);

                character[0].SetActive(false);
                character[1].SetActive(true);
                character[1].transform.DOMoveX(character[2].transform.position.x, 1).SetEase(Ease.Linear);

                yield return new WaitForSeconds(2);

                // After the player's walk and a two second wait, the Think object is shown for one
                // second through the scene's named objects.
                Singleton1<UIGameManager>.Instance.OpenObj("Think");
                yield return new WaitForSeconds(1);
                Singleton1<UIGameManager>.Instance.CloseObj("Think");
                character[1].transform.rotation = Quaternion.Euler(0, 0, 0);
                character[1].transform.DOMoveX(character[3].transform.position.x, 1).SetEase(Ease.Linear);
                // The teacher runs two chained walks, first to teacher[2] and then to teacher[4].
                // The player object is hidden only when the second walk ends, after which
                // teacher[4] walks back to teacher[2].
                teacher[3].SetActive(true);
                teacher[3].transform.DOMoveX(teacher[2].transform.position.x, 1).OnComplete(

                    () =>
                    {
                        teacher[3].SetActive(false);
                        teacher[5].SetActive(true);
                        teacher[5].transform.DOMoveX(teacher[4].transform.position.x, 1).OnComplete(() =>
                        {
                            character[1].SetActive(false);
                            teacher[5].SetActive(false);
                            teacher[4].SetActive(true);
                            Singleton1<SoundManager>.Instance.PlayEffect(SoundType.BeiTuo);
                            teacher[4].transform.DOMoveX(teacher[2].transform.position.x, 1);
                        }).SetEase(Ease.Linear);
                    }
                    ).SetEase(Ease.Linear);

                // Four seconds covers the three one second teacher tweens before progress is
                // saved.
                yield return new WaitForSeconds(4);

                // Writing First makes UIGameManager.Awake stop forcing level 0, because Awake only
                // checks whether the key exists.
                PlayerPrefs.SetInt("First", 0);
                // A StartAni value of 1 clears that flag and returns to the menu. Any other value
                // saves level 1 as current and reloads the scene, which then opens level 1.
                if (PlayerPrefs.GetInt("StartAni") == 1)
                {
                    PlayerPrefs.SetInt("StartAni", 0);
                    Singleton1<UIGameManager>.Instance.OnBackBtn();
                }
                else
                {

                    PlayerPrefs.SetInt("XLYCurrentLevel", 1);
                    Singleton1<UIGameManager>.Instance.Reset();
                }
            }
            currentCharacter++;
          
        }
    }



}
