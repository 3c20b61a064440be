/*
 * Wraps a Unity UI Text and replaces its content through ChangeText.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipCOntent : MonoBehaviour
{
    //文本
    public Text text;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //修改文本内容
    public void ChangeText(string content)
    {
        text.text = content;
    }
}
