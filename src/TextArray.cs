/*
 * Types out a Text component's own content: after a 0.1 s Invoke, t1 saves the text, clears it and
 * starts TypeText. TypeText appends one character per step, waiting a frame and then letterPause
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextArray : MonoBehaviour
{
    private string message;
    private Text textComp;
    public float letterPause = 0.1f;
    void Start()
    {
        Invoke("t1", .1f);
        letterPause = -1;
    }

    void t1()
    {
        textComp = GetComponent<Text>();
        message = textComp.text;
        textComp.text = "";
        StartCoroutine(TypeText());
    }                                      

    void Update()
    {
        
      
    }

    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray())
        {
            textComp.text += letter;
            yield return 0;
            yield return new WaitForSeconds(letterPause);

        }
    }
}
