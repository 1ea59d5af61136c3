/*
 * Ties one UI card button to a single card type and routes pointer input to the card and mouse
 * managers based on the level state. While buying, a left click buys one card for its cost and a
 * right click refunds one. While running, dragging hands the card to MouseManager, and a drop onto
 * a card target spends it. Clicks and drag starts play the attached particle systems, and Finish
 * runs one second later. The count label is refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CardButtonLogic : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    [SerializeField]
    private Card.cardType cardType = Card.cardType.None;
    [SerializeField]
    private Text textUI;
    [SerializeField]
    private GameObject[] Particle_System;

    // Start is called before the first frame update
    void Start()
    {
        UpdateCardNumberUI();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateCardNumberUI();
    }


    public void OnPointerClick(PointerEventData pointerEventData)
    {
        if (GameManager.gameManager.GetLevelState() == GameManager.LevelState.buying)
        {
            if (pointerEventData.button == PointerEventData.InputButton.Left)
            {
                // Only a zero balance blocks a purchase, since the cost is not compared with the
                // balance, so with the default cost of 1 any positive balance buys.
                if (Card.cardManager.starNumber == 0)
                    return;
                Card.cardManager.addCardNumber(cardType);
                Card.cardManager.decStarNumber(Card.cardManager.getCardCost(cardType));
            }
            else if (pointerEventData.button == PointerEventData.InputButton.Right)
            {
                if (Card.cardManager.getCardNumber(cardType) == 0)
                    return;
                Card.cardManager.decCardNumber(cardType);
                // The refund equals the cost charged on purchase, so buying then refunding leaves
                // the stars unchanged.
                Card.cardManager.addStarNumber(Card.cardManager.getCardCost(cardType));
            }
            UpdateCardNumberUI();
        }

        // This part runs in every state, not only while buying.
        Debug.Log("Clicked");
        for (int i = 0; i < Particle_System.Length; i++)
        {
            Particle_System[i].GetComponent<ParticleSystem>().Play();
        }

        //卡牌粒子特效
        Invoke("Finish", 1.0f);
    }
    /// <summary>
    /// Called by name through Invoke one second after a click or drag start, and it activates every
    /// particle object.
    /// </summary>
    void Finish()
    {
        for (int i = 0; i < Particle_System.Length; i++)
        {
            Particle_System[i].SetActive(true);
        }
    }
    private void UpdateCardNumberUI()
    { 
        // Before the card manager exists the label shows 0.
        if(Card.cardManager == null)
        {
            textUI.text = "0";
            return;
        }
        textUI.text = Card.cardManager.getCardNumber(cardType).ToString();
    }


    // 开始拖动
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Dragging only works during a run, and a button left as None never starts one because its
        // count reads 0.
        if (GameManager.gameManager.GetLevelState() != GameManager.LevelState.running)
            return;
        if (Card.cardManager.getCardNumber(cardType) == 0)
            return;
        MouseManager.mouseManager.PickCard(cardType);
        Debug.Log("Drag Start");
        for (int i = 0; i < Particle_System.Length; i++)
        {
            Particle_System[i].GetComponent<ParticleSystem>().Play();
        }

        //卡牌粒子特效
        Invoke("Finish", 1.0f);

    }
    // 拖动时
    public void OnDrag(PointerEventData data)
    {
        
    }

    // 结束拖动
    public void OnEndDrag(PointerEventData eventData)
    {
        if (GameManager.gameManager.GetLevelState() != GameManager.LevelState.running)
            return;
        if (Card.cardManager.getCardNumber(cardType) == 0)
            return;
        // The card is spent only when DropCard reports that the pointer was over a card target,
        // and otherwise the count stays as it was.
        if (MouseManager.mouseManager.DropCard())
        {
            Card.cardManager.decCardNumber(cardType);
        }
        UpdateCardNumberUI();
    }
}
