/*
 * Handles two items used on the son, after EnterAction registers PlayAciton as the manager's
 * enterAction. Id 20174 shakes BambooSon and drops the son into a GameOver. Id 20165 sends
 * SonTakeSword to SonStand, and whether Box1 is active chooses between GameCompelete and a fall
 * that ends in GameOver. For id 20165, if the PlayerPrefs key ZuoBiao exists, sprites[2] and a
 * second title are added to the result.
 */
using DG.Tweening;
using UnityEngine;

public class Son : BaseProp
{

    public Sprite[] sprites;


    public void EnterAction()
    {
        UIGameManager.Instance.enterAction = null;

        UIGameManager.Instance.enterAction = PlayAciton;
    }

    public void PlayAciton()
    {
        if (!UIGameManager.Instance.isGameStart)
            return;

        switch (UIGameManager.Instance.currentItemGrid.GetItem().id)
        {

            case 20174:
                // TakeAway is not called in this case, unlike case 20165, and no step here sets
                // isGameStart back to true.
                UIGameManager.Instance.isGameStart = false;

                OpenObj("BambooSon");

                CloseObj("SonStand");

                OpenObj("SonRun");

                //抖动
                GetObj("BambooSon").transform.DOShakePosition(2, new Vector3(5, 0, 0)).OnComplete(() =>
                {
                    // Runs after the 2 s shake; SonDown and BambooSon then both drop to
                    // PlayerBalanceEnd's y over 2 s, so GameOver comes about 4 s after use.
                    CloseObj("SonRun");

                    OpenObj("SonDown");

                    //结局
                    GetObj("SonDown").transform.DOMoveY(GetObj("PlayerBalanceEnd").transform.position.y, 2).OnComplete(() =>
                    {
                        UIGameManager.Instance.GameOver(1, sprites[0]);
                    });

                    //下滑
                    GetObj("BambooSon").transform.DOMoveY(GetObj("PlayerBalanceEnd").transform.position.y, 2);
                });
                break;

            case 20165:
                UIGameManager.Instance.currentItemGrid.TakeAway();

                UIGameManager.Instance.isGameStart = false;

                // Box1 is read once, at the moment of use and before the 1 s move, not when the
                // move ends.
                if (GetObj("Box1").activeSelf)
                {
                    GetComponent<UnityEngine.UI.Image>().enabled = false;


                    OpenObj("SonTakeSword");

                    GetObj("SonTakeSword").transform.DOMove(GetObj("SonStand").transform.position, 1).OnComplete(() =>
                    {
                        CloseObj("SonTakeSword");

                        OpenObj("SonStand");

                        // HasKey only checks that ZuoBiao was saved; its stored value is never
                        // read.
                        if (PlayerPrefs.HasKey("ZuoBiao"))
                            UIGameManager.Instance.GameCompelete(1, sprites[1], "成功之隔水相救",
                                            sprites[2], "坐标系（小成就）");
                        else
                            UIGameManager.Instance.GameCompelete(1, sprites[1], "成功之隔水相救");
                    });
                }
                else
                {
                    GetComponent<UnityEngine.UI.Image>().enabled = false;


                    OpenObj("SonTakeSword");

                    GetObj("SonTakeSword").transform.DOMove(GetObj("SonStand").transform.position, 1).OnComplete(() =>
                    {
                        CloseObj("SonTakeSword");

                        OpenObj("SonDown2");

                        // This drop lasts 1 s, so GameOver comes 2 s after use.
                        GetObj("SonDown2").transform.DOMoveY(GetObj("Magnet2End").transform.position.y, 1).OnComplete(() =>
                        {
                            CloseObj("SonDown2");

                            if (PlayerPrefs.HasKey("ZuoBiao"))
                                UIGameManager.Instance.GameOver(1, sprites[0], "失败之瀑布掉落",
                                                sprites[2], "坐标系（小成就）");
                            else
                                UIGameManager.Instance.GameOver(1, sprites[0], "失败之瀑布掉落");
                        });
                    });
                }

                break;
        }
    }
}
