/*
 * Keeps the player's card counts and star currency in one persistent singleton that other scripts
 * reach through Card.cardManager. Card buttons buy and refund cards against starNumber, and drops
 * spend cards. Every change to the stars, and every frame, pushes the star text to CardControlUI
 * when it exists. saveCardNumber takes a snapshot of counts and stars when a run starts, and
 * loadCardNumber restores it when GameManager restarts the level.
 */
using UnityEngine;

public class Card : MonoBehaviour
{
    //note: 非星星卡+特效
    public enum cardType
    {
        /// <summary>
        /// None is -1 so it falls outside the arrays, and Rotate through Pass map to indices 0 to 5
        /// of the six-element arrays below.
        /// </summary>
        None = -1,
        Rotate,
        Gravity,
        Elastic,    //弹簧
        Fix,    //固定物体
        Draw,   //画桥
        Pass,
    }

    /// <summary>
    /// GameManager reads this as (chapter - 1) * 3 + level - 1, so chapter 2 level 1 reads index 3.
    /// </summary>
    public int[] levelStarNumber = new int[] {15, 15, 15, 15, 15, 15};
    public int[] cardCost = new int[] { 1, 1, 1, 1, 1, 1 };
    public int[] cardNumber = new int[6];
    public int[] previousCardNumber = new int[6];
    public int previousStarNumber;
    public static Card cardManager;
    [SerializeField]
    public int starNumber;
    // Start is called before the first frame update

    void Awake()
    {
        // A second instance is destroyed, so the first one registered stays the manager.
        if (cardManager != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            cardManager = this;
        }
    }

    void Start()
    {
        cardManager = this;
        // Passing the component makes Unity keep its whole GameObject, so counts and snapshot
        // survive scene loads.
        DontDestroyOnLoad(this);
        ResetCardNumber();
        UpdateStarUI();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateStarUI();
    }
    public void setStarNumber(int nowNumber)
    {
        starNumber = nowNumber;
        UpdateStarUI();
    }
    public void ResetCardNumber()
    {
        for (int i = 0; i < 6; i++)
        {
            cardNumber[i] = 0;
        }
    }
    public void addCardNumber(cardType addType)
    {
        if (addType == cardType.None)
            return;
        // The enum value is the array index, e.g. Gravity increments cardNumber[1].
        cardNumber[(int)addType]++;
    }
    public void decCardNumber(cardType nowType)
    {
        if (nowType == cardType.None)
            return;
        cardNumber[(int)nowType]--;
    }
    public int getCardNumber(cardType nowType)
    {
        if (nowType == cardType.None)
            return 0;
        return cardNumber[(int)nowType];
    }

    /// <summary>
    /// Unlike the other accessors, this does not screen out None before indexing.
    /// </summary>
    public int getCardCost(cardType nowType)
    {
        return cardCost[(int)nowType];
    }

    public void decStarNumber(int number)
    {
        starNumber -= number;
        UpdateStarUI();
    }
    public void addStarNumber(int number)
    {
        starNumber += number;
        UpdateStarUI();
    }

    public void UpdateStarUI()
    {
        if (CardControlUI.cardControlUI)
        {
            CardControlUI.cardControlUI.changeStarText(starNumber.ToString());
        }
    }
    /// <summary>
    /// Taken when the player starts a run, so a restart returns to the counts and stars held at
    /// that moment.
    /// </summary>
    public void saveCardNumber()
    {
        for (int i = 0; i < 6; i++)
        {
            previousCardNumber[i] = cardNumber[i];
        }
        previousStarNumber = starNumber;
        UpdateStarUI();
    }
    public void loadCardNumber()
    {
        for (int i = 0; i < 6; i++)
        {
            cardNumber[i] = previousCardNumber[i];
        }
        starNumber = previousStarNumber;
        UpdateStarUI();

    }



}
