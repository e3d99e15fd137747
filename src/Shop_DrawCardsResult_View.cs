using System;
using System.Collections.Generic;
using UnityEngine;

public class Shop_DrawCardsResult_View : View
{
    /// <summary>
    /// Action run when the result screen is left; stored so back and the next step share one exit.
    /// </summary>
    private System.Action _nextAction;

	public class CardStore
    {
        public Card card;
        public readonly MenuIcon menuIcon;
        public readonly CardIcon cardIcon;
        public readonly bool isNew;

        /// <summary>
        /// Both icons are filled at construction so each stored card is ready to show before the
        /// result screen lays it out.
        /// </summary>
        public CardStore(Card card, bool isNew)
        {
            this.card = card;
            this.isNew = isNew;

            this.menuIcon = new MenuIcon();
            this.menuIcon.FillImage(card);
            this.cardIcon = new CardIcon();
            // Without this fill the card icon is not ready when it is shown.
            this.cardIcon.FillImage(this.card); //important otherwise the card is not ready for show
        }
    }

    public Button touchDectection;
    public tk2dSlicedSprite cardContainerBackGround_9Sprite;
    public ContainerObject cardsContainer;
    public UnityEngine.Transform cardsContainer_T;
    List<CardStore> _cardStores;

    public ContainerObject headingContainer;
    public TextContent heading_TC;

    /// <summary>
    /// The cards drawn come in the view's data (a list of CardStore); entered again by back, with
    /// none, it shows again the cards it had. A touch moves on, back to the draws.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        _nextAction = () => ViewController.SwitchView(ViewIndex.SHOP_GACHA_MENU);
        touchDectection.onClick = button => _Next();
    }

    private void _Next()
    {
        _nextAction();
    }

    public override void OnEnterDidFinish()
    {
        if (_viewData != null)
            _cardStores = (List<CardStore>)_viewData.object0;
        foreach (Transform card in cardsContainer_T)
            Destroy(card.gameObject);
        _CreateCards();
    }

	public void setUpRightBtn()
	{

	}

    /// <summary>
    /// Back does the same as moving on, so leaving by back never skips what follows the result.
    /// </summary>
    public override void BackPressed()
    {
        _Next();
    }

    int showCardCursor;

    /// <summary>
    /// One card icon a card, side by side; the heading names each card's monster and marks the new.
    /// </summary>
    void _CreateCards()
    {
        string heading = "";
        for (showCardCursor = 0; showCardCursor < _cardStores.Count; showCardCursor++)
        {
            CardStore cardStore = _cardStores[showCardCursor];
            CardIcon cardIcon = CardIcon.Create(GridViewType.NONE, cardStore.card, cardsContainer_T.gameObject);
            cardIcon.transform.localPosition = new Vector3(showCardCursor, 0, 0);
            heading += (heading == "" ? "" : ", ") + "No." + cardStore.card.monsterId + (cardStore.isNew ? " NEW" : "");
        }
        heading_TC.text = heading;
    }
}
