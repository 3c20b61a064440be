/*
 * The same singleton under a second name: Singleton1<T>.Instance and Singleton<T>.Instance are one.
 */
public class Singleton1<T> : Singleton<T> where T : UnityEngine.MonoBehaviour
{
}
