/*
 * Each tap toggles obj1 and, if it is assigned, obj2 together. The first tap shows them, since
 * isState starts false.
 */
using UnityEngine;

public class Window : BaseProp
{
    bool isState;
    public GameObject obj1;
    public GameObject obj2;
    public void Action()
    {
        isState = !isState;
        if (obj2 != null)
        {

            obj2.SetActive(isState);
        }
       
        obj1.SetActive(isState);
        
    }
}
