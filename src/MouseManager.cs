/*
 * Tracks which card the cursor is carrying and which card target it hovers over. The Duang marker
 * follows the mouse and shows while a card is held. PickCard starts a carry, and DropCard applies
 * the card to the hovered target.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseManager : MonoBehaviour
{
    public static MouseManager mouseManager;
    public GameObject mouseOn;
    public bool haveCard;
    public Card.cardType haveType = Card.cardType.None;

    [SerializeField]
    private GameObject Duang;

    // Start is called before the first frame update
    void Start()
    {
        mouseManager = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Adding 10 to z places the marker 10 units in front of the main camera.
        Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, 10));
        Duang.transform.position = mouseWorldPos;
    }

    public bool DropCard()
    {
        if(mouseOn == null)
        {
            // With no target the carry state stays, so the card and marker remain in hand.
            return false;
        }
        if (haveCard == false)
        {
            Debug.Log("Mouse Have No Card On !!!!!!!!");
        }
        // mouseOn is only set by CardEffect's mouse events, so the hovered object carries that
        // component.
        mouseOn.GetComponent<CardEffect>().MousePut(haveType);
        haveCard = false;
        haveType = Card.cardType.None;
        Duang.SetActive(false);
        return true;
    }

    public void PickCard(Card.cardType nowType)
    {
        haveCard = true;
        Duang.SetActive(true);
        haveType = nowType;
    }
}
