/*
 * Spins its object about the z axis at speed degrees per second, independent of frame rate.
 */
using UnityEngine;

public class RotateSelf : MonoBehaviour
{
    public int speed;

    void Update()
    {
        transform.Rotate(0,0,speed*Time.deltaTime) ;
    }
}
