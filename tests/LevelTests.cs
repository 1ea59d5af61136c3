/*
 * Checks level flow between scenes named "chapter-level". Exits and loaders advance the level,
 * deadly objects reload the current level and restore the cards and stars saved at purchase, and
 * the start button snapshots purchases and later restores them. Managers(n) supplies a GameManager
 * and a card manager holding n stars. The active scene name is read after a Host.Step, once the
 * load has run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : World
{
    [Fact]
    public void PlayerAtExitLoadsNextLevelWithItsBudgetAndKeepsManagers()
    {
        var (game, card) = Managers(5);
        game.chapter = 1;
        game.level = 2;
        card.levelStarNumber = new[] { 11, 12, 13, 14, 15, 16 };
        card.addCardNumber(Card.cardType.Rotate);
        NextSceneLogic exit = Make<NextSceneLogic>("Exit");

        // An untagged body doesn't trigger the exit, so the scene name stays empty.
        Enter(exit, Body("Crate", "Untagged"));
        Host.Step();
        Assert.Equal("", SceneManager.GetActiveScene().name);

        Enter(exit, Body("Player"));
        Host.Step();
        // Chapter 1 level 2 leads to "1-3". The star budget becomes 13, the value at index 2 of
        // levelStarNumber, and the Rotate card bought earlier is cleared.
        Assert.Equal("1-3", SceneManager.GetActiveScene().name);
        Assert.Equal(13, card.starNumber);
        Assert.All(card.cardNumber, n => Assert.Equal(0, n));
        Assert.Equal(GameManager.LevelState.buying, game.levelState);
        // The exit object is destroyed, while both managers and their static references survive
        // the load.
        Assert.False(exit);
        Assert.True(game && card && GameManager.gameManager == game && Card.cardManager == card);
    }

    [Fact]
    public void LevelOrderStartsAtZeroKeepsStarsOnLevelZeroAndQuitsAfterTheLast()
    {
        var (game, card) = Managers(7);
        // A fresh game loads "1-0" first, and level zero keeps the current 7 stars.
        game.LoadNextLevel();
        Host.Step();
        Assert.Equal("1-0", SceneManager.GetActiveScene().name);
        Assert.Equal(7, card.starNumber);

        game.chapter = 1;
        game.level = 3;
        game.LoadNextLevel();
        Host.Step();
        // Level 3 is the last of chapter 1, so the next load goes to "2-0" without asking to quit.
        Assert.Equal("2-0", SceneManager.GetActiveScene().name);
        Assert.False(Host.QuitRequested);

        // Level 3 in the chapter reached through "2-0" asks to quit instead of loading a scene.
        game.level = 3;
        game.LoadNextLevel();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void EveryOtherLoaderAdvancesOneLevel()
    {
        var (game, _) = Managers(0);
        game.chapter = 1;

        Enter(Make<LoadNext12>("Exit12"), Body("Player"));
        Host.Step();
        Assert.Equal("1-1", SceneManager.GetActiveScene().name);

        Enter(Make<C22LoadNewScene>("Exit22"), Body("Player"));
        Host.Step();
        Assert.Equal("1-2", SceneManager.GetActiveScene().name);

        // C13LoadNewScene advances with no trigger entry; one step is enough.
        Make<C13LoadNewScene>("Exit13");
        Host.Step();
        Assert.Equal("1-3", SceneManager.GetActiveScene().name);

        // LoadOnActivation does nothing while its object is inactive and moves from "1-3" to "2-0"
        // once the object is activated.
        GameObject ending = Make("Ending");
        ending.SetActive(false);
        ending.AddComponent<LoadOnActivation>();
        Host.Step();
        Assert.Equal("1-3", SceneManager.GetActiveScene().name);
        ending.SetActive(true);
        Host.Step();
        Assert.Equal("2-0", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DeadlyThingsReloadTheLevelAndRestoreThePurchase()
    {
        var (game, card) = Managers(10);
        game.chapter = 2;
        game.level = 1;
        card.addCardNumber(Card.cardType.Fix);
        card.decStarNumber(1);
        card.saveCardNumber();

        // The saved state is 10 − 1 = 9 stars and one Fix card. Each Kill spends that card and 4
        // more stars, leaving 5, and the death must bring the count back to 1 card and 9 stars.
        void Kill(Component killer)
        {
            game.ChangeLevelState(GameManager.LevelState.running);
            card.decCardNumber(Card.cardType.Fix);
            card.decStarNumber(4);
            Enter(killer, Body("Player"));
            Host.Step();
            Assert.Equal("2-1", SceneManager.GetActiveScene().name);
            Assert.Equal(GameManager.LevelState.buying, game.levelState);
            Assert.Equal(1, card.getCardNumber(Card.cardType.Fix));
            Assert.Equal(9, card.starNumber);
            Assert.False(killer);
        }

        // A level reached through an exit holds its own managers copy, which destroys itself.
        GameManager copy = Make<GameManager>("GameManager");
        Kill(Make<DeathDecision>("Spikes"));
        // The car and the flower are pointed at the copy manager, yet each death still restores
        // the saved purchase.
        CarHitLogic car = Make<CarHitLogic>("Car");
        Host.Set(car, "m_object", copy.gameObject);
        Kill(car);
        cardEffectExample3 flower = Make<cardEffectExample3>("Flower");
        Host.Set(flower, "m_manager", copy);
        Kill(flower);
    }

    [Fact]
    public void StartButtonStartsThenRestartsWithTheSnapshot()
    {
        // Spending one of the 4 stars on a Gravity card leaves 3, the count the first click
        // snapshots.
        Shop shop = new Shop(Card.cardType.Gravity, 4);
        shop.card.addCardNumber(Card.cardType.Gravity);
        shop.card.decStarNumber(1);

        // The first click starts the level, switches to the restart sprite and records one Gravity
        // card and 3 stars.
        shop.ui.OnStartClick();
        Assert.Equal(GameManager.LevelState.running, shop.game.levelState);
        Assert.Same(shop.restartSprite, shop.startImage.sprite);
        Assert.Equal(1, shop.card.previousCardNumber[(int)Card.cardType.Gravity]);
        Assert.Equal(3, shop.card.previousStarNumber);

        shop.card.decCardNumber(Card.cardType.Gravity);
        // After the card is spent, the second click returns to buying, restores the snapshot and
        // reloads "0-0" on the next step.
        shop.ui.OnStartClick();
        Assert.Equal(GameManager.LevelState.buying, shop.game.levelState);
        Assert.Same(shop.startSprite, shop.startImage.sprite);
        Assert.Equal(1, shop.card.getCardNumber(Card.cardType.Gravity));
        Assert.Equal(3, shop.card.starNumber);
        Host.Step();
        Assert.Equal("0-0", SceneManager.GetActiveScene().name);
    }
}
