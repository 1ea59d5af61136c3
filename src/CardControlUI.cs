/*
 * Shows the star count and drives the start button, which toggles the level between buying and
 * running. Starting a run swaps the sprite and takes a snapshot of cards and stars. Pressing it
 * during a run reloads the level through GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardControlUI : MonoBehaviour
{
    public static CardControlUI cardControlUI;
    [SerializeField]
    private Text StarText;
    [SerializeField]
    private Button StartButton;
    [SerializeField]
    private Sprite StartImage;
    [SerializeField]
    private Sprite ReStartImage;

    // Start is called before the first frame update
    void Start()
    {
        cardControlUI = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void changeStarText(string nowtext)
    {
        StarText.text = nowtext;
    }

    public void OnStartClick()
    {
        if (GameManager.gameManager.GetLevelState() == GameManager.LevelState.buying)
        {
            GameManager.gameManager.ChangeLevelState(GameManager.LevelState.running);
            StartButton.GetComponent<Image>().sprite = ReStartImage;
            // The snapshot taken here is what a later restart or death restores.
            Card.cardManager.saveCardNumber();
        }
        else if (GameManager.gameManager.GetLevelState() == GameManager.LevelState.running)
        {
            GameManager.gameManager.ChangeLevelState(GameManager.LevelState.buying);
            GameManager.gameManager.RestartLevel();
            StartButton.GetComponent<Image>().sprite = StartImage;
            // RestartLevel has already restored the earlier snapshot, so saving now stores those
            // restored values again.
            Card.cardManager.saveCardNumber();
        }
    }
}
