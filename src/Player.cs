/*
 * Reacts to an inventory item used on the player. PlayAction reads the id of the item in
 * UIGameManager's current grid, usually takes it away, and plays a sequence by opening, closing
 * and tweening named objects through BaseProp. EnterAction must run first so that the manager's
 * enterAction points to PlayAction. The sequences share the manager's isGameStart flag as an input
 * gate. Some end by restoring the player image and returning prop to ItemPack, and others end by
 * calling GameOver or GameCompelete with an entry of sprites.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Player : BaseProp
{

    /// <summary>
    /// Delety and Delety4 put this item into ItemPack, after ids 20162 and 20139.
    /// </summary>
    public Prop prop;
    /// <summary>
    /// PlayAction and Delety2 read entries 0, 1 and 2, so the array needs at least three sprites.
    /// </summary>
    public Sprite[] sprites;

    /// <summary>
    /// Makes PlayAction the manager's single enterAction, replacing any handler that another prop
    /// set before.
    /// </summary>
    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayAction;
    }
    /// <summary>
    /// 操作
    /// </summary>
    public void PlayAction()
    {
        // While a sequence holds isGameStart false, item use is ignored and nothing is taken away.
        if (!UIGameManager.Instance.isGameStart)
            return;

        // An id not listed below matches no case, so nothing happens.
        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {
            case 20103:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                OpenObj("PllyerRope");

                // The whole player object is deactivated here, and this case starts no coroutine,
                // which could not run on an inactive object.
                gameObject.SetActive(false);

                break;
            case 20145:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                OpenObj("PllyerVine");

                gameObject.SetActive(false);

                break;
            case 20162:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                OpenObj("PlayerTake");

                // Only the Image is hidden, not the object, because Delety runs as a coroutine on
                // this component and would stop if the object were deactivated.
                GetComponent<Image>().enabled = false;

                StartCoroutine(Delety());
                break;
            case 20158:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                OpenObj("PlayerTakeNo");

                gameObject.SetActive(false);
                break;
            case 20160:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                OpenObj("PlayerTake");

                gameObject.SetActive(false);
                break;
            case 20180:
                UIGameManager.Instance.currentItemGrid.TakeAway();


                GetComponent<Image>().enabled = false;
                OpenObj("PlayerTou");
                OpenObj("Tong");

                // The move starts after 0.5 s and lasts 1 s, and the drop to PlayerBalanceEnd's y
                // lasts 2 s, so GameOver is called at 3.5 s while the 5 s rotation below is still
                // running.
                GetObj("Tong").transform.DOMove(GetObj("Tong1").transform.position, 1).SetDelay(0.5f).OnComplete(() =>
                {
                    GetObj("Tong").transform.DOMoveY(GetObj("PlayerBalanceEnd").transform.position.y, 2).OnComplete(() =>
                    {
                        UIGameManager.Instance.GameOver(1, sprites[0], "失败之无可奈何");
                    });
                });

                GetObj("Tong").transform.DORotate(new Vector3(0, 0, -45), 5);

                break;
            case 20179:
                UIGameManager.Instance.currentItemGrid.TakeAway();


                GetComponent<Image>().enabled = false;
                OpenObj("PlayerTou");
                OpenObj("Zuan");

                // GameOver fires 1.5 s after use: the 0.5 s delay plus the 1 s move.
                GetObj("Zuan").transform.DOMove(GetObj("Zuan1").transform.position, 1).SetDelay(0.5f).OnComplete(() =>
                {
                    UIGameManager.Instance.GameOver(1, sprites[1], "失败之儿子墓地");
                });

                break;
            case 20178:
                UIGameManager.Instance.currentItemGrid.TakeAway();


                GetComponent<Image>().enabled = false;
                OpenObj("PlayerTou");
                OpenObj("Shi");

                // The 42 degree rotation below starts at once and ends at 1 s, before this delayed
                // move ends at 1.5 s; the second move and the -21.4 degree rotation then run
                // together for 1 s.
                GetObj("Shi").transform.DOMove(GetObj("Shi1").transform.position, 1).SetDelay(0.5f).OnComplete(() =>
                {
                    GetObj("Shi").transform.DOMove(GetObj("Shi2").transform.position, 1).OnComplete(() =>
                    {

                        // At 2.5 s Shi is swapped for Shi2 and Cirrus is closed, and then Delety2
                        // plays the son's run and the success screen.
                        CloseObj("Shi");
                        OpenObj("Shi2");
                        CloseObj("Cirrus");

                        StartCoroutine(Delety2());
                    });

                    GetObj("Shi").transform.DORotate(new Vector3(0, 0, -21.4f), 1);
                });

                GetObj("Shi").transform.DORotate(new Vector3(0, 0, 42), 1);

                break;
            case 20154:
                // Acts only while Stone1 is active; otherwise the item is not taken away.
                if (GetObj("Stone1").activeSelf)
                {
                    UIGameManager.Instance.currentItemGrid.TakeAway();

                    // Input stays locked until Delety3 has shown its four 0.3 s frames.
                    UIGameManager.Instance.isGameStart = false;

                    GetComponent<Image>().enabled = false;


                    StartCoroutine(Delety3());
                }

                break;
            case 20139:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                GetComponent<Image>().enabled = false;

                OpenObj("PlayerStand");

                StartCoroutine(Delety4());
                break;
        }
    }

    /// <summary>
    /// Shows PlayerStand for 1 s, then restores the image and hands prop back to ItemPack.
    /// </summary>
    IEnumerator Delety4()
    {
        yield return new WaitForSeconds(1);

        CloseObj("PlayerStand");

        GetComponent<Image>().enabled = true;
        ItemPack.Instance.PutIn(prop);
    }

    IEnumerator Delety()
    {
        yield return new WaitForSeconds(1);

        ItemPack.Instance.PutIn(prop);

        CloseObj("PlayerTake");

        GetComponent<Image>().enabled = true;
    }


    /// <summary>
    /// 0.5 s after Shi2 opens, SonStand becomes SonRun2, and 1 s later SonStand1; the success
    /// screen then uses sprites[2].
    /// </summary>
    IEnumerator Delety2()
    {

        yield return new WaitForSeconds(0.5f);

        CloseObj("SonStand");

        OpenObj("SonRun2");

        yield return new WaitForSeconds(1);

        CloseObj("SonRun2");

        OpenObj("SonStand1");

        UIGameManager.Instance.GameCompelete(1, sprites[2], "成功之隔水相救");

    }

    /// <summary>
    /// Alternates PlayerTake and PlayerCut twice at 0.3 s each, 1.2 s in all, reopens input, then
    /// leaves PlayerTurn shown in place of the still hidden image and swaps Stone1 for Stone3.
    /// </summary>
    IEnumerator Delety3()
    {
        OpenObj("PlayerTake");

        yield return new WaitForSeconds(0.3f);

        CloseObj("PlayerTake");

        OpenObj("PlayerCut");

        yield return new WaitForSeconds(0.3f);

        CloseObj("PlayerCut");

        OpenObj("PlayerTake");

        yield return new WaitForSeconds(0.3f);

        CloseObj("PlayerTake");

        OpenObj("PlayerCut");
        yield return new WaitForSeconds(0.3f);

        UIGameManager.Instance.isGameStart = true;

        CloseObj("PlayerCut");

        OpenObj("PlayerTurn");

        CloseObj("Stone1");

        OpenObj("Stone3");
    }
}
