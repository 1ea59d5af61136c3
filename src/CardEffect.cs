/*
 * Base for scene objects that can receive a dropped card. It gives each one a constant white
 * highlight. While the cursor is over the object it flashes and is registered as
 * MouseManager.mouseOn, which DropCard uses as the target. Subclasses override CanPutCard and
 * MousePut to define where cards apply and what they do.
 */
using System;
using UnityEngine;
using HighlightingSystem;

public class CardEffect : MonoBehaviour
{
    private void Awake()
    {
        //note: 在检视面板添加组件XD
        gameObject.AddComponent<Highlighter>();
        GetComponent<Highlighter>().ConstantOn(new Color(1, 1, 1));
        GetComponent<Highlighter>().SeeThroughOff();
    }

    virtual public bool CanPutCard(Card.cardType cardType)
    {
        //note: 重写检测功能，是否能放
        return false;
    }

    virtual public bool MousePut(Card.cardType cardType)
    {
        //note: 重写执行功能，放下后效果
        return false;
    }

    private void OnMouseEnter()
    {
        GetComponent<Highlighter>().FlashingOn();
        MouseManager.mouseManager.mouseOn = gameObject;
        Debug.Log("Enter Object");
    }

    private void OnMouseExit()
    {
        GetComponent<Highlighter>().FlashingOff();
        // Clears the target unconditionally, so leaving any target means a drop hits nothing.
        MouseManager.mouseManager.mouseOn = null;
        Debug.Log("Leave Object");
    }
}
