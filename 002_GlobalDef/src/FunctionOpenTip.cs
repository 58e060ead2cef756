/*
 * Shows a text tip at full opacity at once, then two seconds later fades the background and the
 * text to transparent over one second using NGUI TweenAlpha.
 */
using UnityEngine;

public class FunctionOpenTip : MonoBehaviour
{
    public UILabel content;
    public UISprite backGround;
    
    void Start()
    {

    }

    void Update()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
		// Drops a pending fade so it does not fire after the tip has been disabled.
		CancelInvoke("beginHide");
	}

    public void showFuncOpen(string text)
    {	
        TweenAlpha.Begin(backGround.gameObject, 0f, 1f);
        TweenAlpha.Begin(content.gameObject, 0f, 1f);
        content.text = text;   
        base.gameObject.SetActive(true);
       Invoke("beginHide", 2f);
              
        
    }

    void beginHide()
    {
       TweenAlpha.Begin(backGround.gameObject, 1f, 0f);
       TweenAlpha.Begin(content.gameObject, 1f, 0f);

    }

    void hide()
    {
        base.gameObject.SetActive(false);
    }
}
