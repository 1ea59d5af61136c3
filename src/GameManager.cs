/*
 * Persistent singleton that holds the current chapter, level and level state. It loads scenes
 * named "chapter-level". RestartLevel, which death also uses, reloads the current scene and
 * restores the card snapshot. LoadNextLevel moves along the fixed chapter and level sequence,
 * clears cards and assigns that level's star budget.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager gameManager;

    public enum LevelState
    {
        beforeStart,
        buying,
        running,
        pause,
    }
    public int chapter = 0;
    public int level = 0;
    public LevelState levelState;
    void Awake()
    {
        // A copy from a reloaded scene destroys itself, so the first manager keeps the state.
        if (gameManager != null)
        { Destroy(this.gameObject); }
        else
        {
            gameManager = this;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        gameManager = this;
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public LevelState GetLevelState()
    {
        return levelState;
    }
    public void ChangeLevelState(LevelState nowState)
    {
        levelState = nowState;
    }
    public void RestartLevel()
    {
        levelState = LevelState.buying;
        LoadLevel(chapter, level);
        // The card manager persists across scene loads, so the restore takes effect in the
        // reloaded level.
        Card.cardManager.loadCardNumber();
    }
    public void Dead()
    {
        RestartLevel();
    }

    public void LoadNextLevel()
    {
        levelState = LevelState.buying;
        // Chapter 0 level 0 goes to chapter 1 level 0. Level 3 of chapter 1 goes to chapter 2
        // level 0. Level 3 of chapter 2 quits, and every other case moves to the next level.
        if (level == 3 && chapter == 1)
        {
            level = 0;
            chapter = 2;
        }
        else if (level == 3 && chapter == 2)
        {
            //游戏结束
            Application.Quit();
        }
        else if (level == 0 && chapter == 0)
        {
            level = 0;
            chapter = 1;
        }
        else
            level++;

        Card.cardManager.ResetCardNumber();
        if (chapter == 1 || chapter == 2)
        {
            // Level 0 of a chapter keeps the current stars, while later levels get a budget, e.g.
            // chapter 1 level 2 reads levelStarNumber[1].
            if (level > 0)
            {
                Card.cardManager.setStarNumber(Card.cardManager.levelStarNumber[(chapter - 1) * 3 + level - 1]);
            }
        }
        LoadLevel(chapter, level);
    }

    public void LoadLevel(int chap, int lev)
    {
        // The scene name comes from the chapter and level fields, e.g. chapter 1 level 2 loads
        // "1-2".
        SceneManager.LoadScene(chapter.ToString() + "-" + level.ToString());
    }
}
