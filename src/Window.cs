/*
 * Each tap toggles obj1 and, if it is assigned, obj2 together. The first tap shows them, since
 * isShown starts false.
 */
using UnityEngine;

public class Window : BaseProp
{
    bool isShown;
    public GameObject obj1;
    public GameObject obj2;
    public void Action()
    {
        isShown = !isShown;
        if (obj2 != null)
        {

            obj2.SetActive(isShown);
        }
       
        obj1.SetActive(isShown);
        
    }
}
