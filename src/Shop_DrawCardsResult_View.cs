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

    public override void Setup(ViewData data = null)
    {
       
    }

    private void _Next()
    {
        
    }

    public override void OnEnterDidFinish()
    {
        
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

    void _CreateCards()
    {
        
    }
}
