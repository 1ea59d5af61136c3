using HighlightingSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Drives the card shop and card dragging by calling the shop button's pointer handlers directly
/// with hand-built PointerEventData. Each test then checks the star and card counts, the count and
/// star texts, the drag marker duang and the target that was played. Every test builds its own Shop
/// from a card type and a starting star count. It switches the GameManager level state to running
/// to show what that state refuses, and calls Host.Step where frame code has to run.
/// </summary>
public class CardTests : World
{
    private static PointerEventData Click(PointerEventData.InputButton button)
    {
        return new PointerEventData { button = button };
    }

    [Fact]
    public void LeftClickBuysAndRightClickSellsWhileBuying()
    {
        // Starting with 3 stars, two left clicks buy two Rotate cards at one star each, leaving 3
        // − 2 = 1 star and a count of 2, with both texts following.
        Shop shop = new Shop(Card.cardType.Rotate, 3);
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Left));
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Left));
        Assert.Equal(1, shop.card.starNumber);
        Assert.Equal(2, shop.card.getCardNumber(Card.cardType.Rotate));
        Assert.Equal("2", shop.count.text);
        Assert.Equal("1", shop.stars.text);
        Assert.True(shop.particle.isPlaying);

        // A right click sells one card back for one star: the count goes from 2 to 1 and the stars
        // from 1 to 2.
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Right));
        Assert.Equal(2, shop.card.starNumber);
        Assert.Equal("1", shop.count.text);
        Assert.Equal("2", shop.stars.text);

        // The next scene's own copy destroys itself in Awake and never shows its saved stars.
        Make<Card>("CardManager").starNumber = 99;
        Host.Step();
        Assert.Equal("2", shop.stars.text);
    }

    [Fact]
    public void ShopRefusesWithoutStarsOrCardsAndOutsideBuying()
    {
        // With 0 stars the buy is refused. Once the stars are set to 2, the sale is refused too,
        // because no Elastic card is held.
        Shop shop = new Shop(Card.cardType.Elastic, 0);
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Left));
        Assert.Equal(0, shop.card.getCardNumber(Card.cardType.Elastic));
        Assert.Equal(0, shop.card.starNumber);

        shop.card.setStarNumber(2);
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Right));
        Assert.Equal(2, shop.card.starNumber);

        // Once the level is running, a left click buys nothing even though 2 stars are on hand.
        shop.game.ChangeLevelState(GameManager.LevelState.running);
        shop.button.OnPointerClick(Click(PointerEventData.InputButton.Left));
        Assert.Equal(0, shop.card.getCardNumber(Card.cardType.Elastic));
        Assert.True(shop.particle.isPlaying);
    }

    [Fact]
    public void DraggingACardOntoAHighlightedTargetPlaysIt()
    {
        Shop shop = new Shop(Card.cardType.Rotate, 0);
        cardEffectExample4 target = Make<cardEffectExample4>("Plank");
        // Kinematic, so Rigidbody.Step returns early and the plank stays put while frames run.
        target.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        Host.Set(target, "rotetatCenter", Make("Hinge").transform);
        shop.card.addCardNumber(Card.cardType.Rotate);
        shop.game.ChangeLevelState(GameManager.LevelState.running);

        shop.button.OnBeginDrag(Click(PointerEventData.InputButton.Left));
        Assert.True(shop.duang.activeSelf);
        Host.SetMousePosition(new Vector3(1920f, 540f, 0f));
        Host.Step();
        // At 10 units with a 60 degree view, the right edge of a 16:9 screen is 10 tan 30 * 16/9 away.
        Assert.Equal(10f * Mathf.Sin(Mathf.Deg2Rad * 30f) / Mathf.Cos(Mathf.Deg2Rad * 30f) * 16f / 9f, shop.duang.transform.position.x, 3);
        // The x expected above works out to 10 × 0.5774 × 16/9 ≈ 10.264, compared to three
        // decimals, and the marker stays on the z = 0 plane.
        Assert.Equal(0f, shop.duang.transform.position.z, 3);

        // Entering the plank highlights it and makes it the object under the mouse, so the drop
        // below lands on it.
        target.gameObject.SendMessage("OnMouseEnter");
        Assert.True(target.GetComponent<Highlighter>().flashing);
        Assert.Same(target.gameObject, shop.mouse.mouseOn);
        shop.button.OnEndDrag(Click(PointerEventData.InputButton.Left));
        Assert.True(target.is_rotating);
        Assert.False(shop.duang.activeSelf);
        Assert.Equal(0, shop.card.getCardNumber(Card.cardType.Rotate));
        Assert.Equal("0", shop.count.text);

        // With no Rotate card left, a second drag and drop plays nothing and the count does not go
        // below 0.
        shop.button.OnBeginDrag(Click(PointerEventData.InputButton.Left));
        shop.button.OnEndDrag(Click(PointerEventData.InputButton.Left));
        Assert.Equal(0, shop.card.getCardNumber(Card.cardType.Rotate));
        Assert.Equal("0", shop.count.text);
    }

    [Fact]
    public void DropWithNothingUnderTheMouseKeepsTheCardAndBuyingPicksNothing()
    {
        Shop shop = new Shop(Card.cardType.Fix, 0);
        shop.card.addCardNumber(Card.cardType.Fix);
        // While the level is not running, starting a drag hands the mouse no card.
        shop.button.OnBeginDrag(Click(PointerEventData.InputButton.Left));
        Assert.False(shop.mouse.haveCard);

        shop.game.ChangeLevelState(GameManager.LevelState.running);
        cardEffectExample2 target = Make<cardEffectExample2>("Plank");
        // Enter followed by exit leaves nothing highlighted, so the drop finds no target, keeps
        // the Fix card and leaves duang shown.
        target.gameObject.SendMessage("OnMouseEnter");
        target.gameObject.SendMessage("OnMouseExit");
        Assert.False(target.GetComponent<Highlighter>().flashing);
        shop.button.OnBeginDrag(Click(PointerEventData.InputButton.Left));
        Assert.Equal(Card.cardType.Fix, shop.mouse.haveType);
        shop.button.OnEndDrag(Click(PointerEventData.InputButton.Left));
        Assert.Equal(1, shop.card.getCardNumber(Card.cardType.Fix));
        Assert.True(shop.duang.activeSelf);
    }
}
