/*
 * Shows the card to evolve, its target number and the material cards picked, and runs the evolve
 * when the bottom button is pressed. Setup installs a fresh state manager in Managers.LobbyScene
 * and sets its selected card and start step from the view data. WillEnter fills the display from
 * that shared state, and _Execute reads it again to call the server.
 */
using System.Collections.Generic;
using System.Linq;

public class Inventory_Evolve_View : View
{
	public ContainerObject				infoRoot_GO;
	public EvolveContainer_Prefab		evolveBox;
	public Prefab_MonsterSelectionStatusView baseMonster;
	public Prefab_MonsterSelectionStatusView targetMonster;
	public TextContent		 	targetMonster_TC;
	public OptionContainer		_optionContainer;

	private int _canEvolve;


	/// <summary>
	/// Needs at least one selected assist card. It then reloads the inventory from the server,
	/// stops if the selected card is gone, asks the server to evolve the card, and on a result
	/// rebuilds the scene stack onto the evolve animation. Every callback path hides the loading
	/// indicator again.
	/// </summary>
	private void _Execute()
	{
		
		if(0 == GameState.current.GetSelectedAssistCardUid().Count){
			Toast.instance.ShowMessage( _l("IDS_WK13_CBODY_SEL_UPGRADE_MONSTER"));		///< 합성에 필요한 몬스터를 선택해주세요.
			return;
		}
		LoadingIndicatorView.Show();
		
		StartCoroutine(
			BackendEx.GetUserAuthInventory(
				( inventory ) => {
					if( inventory == null ) {
						LoadingIndicatorView.Hide();
						return;
					}
					
					FromServer.UpDateUserAuthInventory( inventory );
					
					
					// Checked after the update, so a card removed on the server is caught before
					// the evolve call.
					if( PlayerAsset.CardUidList.Contains( Managers.LobbyScene.selectedCard.cardId ) == false )
					{
						LoadingIndicatorView.Hide();
						Toast.instance.ShowMessage( _l("IDS_TS_BODY_UNABLE_COMPOUND") );
						return;
					}
					
					StartCoroutine(
						BackendEx.EvolveMonster(
							Managers.LobbyScene.selectedCard.cardId,
							( result ) => {
								LoadingIndicatorView.Hide();
								if( result == null ) return;
								
								StateManager.SceneRebuildOneStack( SceneName.Inventory_Evolve_Animation, new EvolveAnimation_View.ViewData { card = Managers.LobbyScene.selectedCard } );
							}
						)
					);
				}
			)
		);
	}
	
	public override void Setup(ViewData data = null)
	{
		base.Setup(data);
		haveBackButton = true;
		
		// The delegates look up Managers.LobbyScene when they are called, so they act on whatever
		// manager is there at that time.
		Managers.LobbyScene = new Inventory_Evolve_StateMangager
			(
					(tk2dUIItem card) => ((Inventory_Evolve_StateMangager)Managers.LobbyScene).OnBaseMonsterSelectDelegate(card)
					, (tk2dUIItem card) => ((Inventory_Evolve_StateMangager)Managers.LobbyScene).OnMaterialMonsterToggleDelegate(card)
			);

		// data must be an Inventory_Evolve_ViewData; with the null default, the .card read throws.
		Managers.LobbyScene.selectedCard = ((Inventory_Evolve_ViewData)data).card;
		// isSelectBaseMonster chooses the step the pick starts at.
		if( ((Inventory_Evolve_ViewData)data).isSelectBaseMonster ){
			((Inventory_Evolve_StateMangager)Managers.LobbyScene).to( Inventory_Evolve_StateMangager.Step.SELECT_BASE_MONSTER );
		}else{
			((Inventory_Evolve_StateMangager)Managers.LobbyScene).to( Inventory_Evolve_StateMangager.Step.SELECT_MONSTER );
		}

		// Started only after the card and the step are set.
		Managers.LobbyScene.started();

		// Equipped cards hide the inventory button.
		bool equipped = ((Inventory_Evolve_ViewData)data).card.baseGroupType == BaseGroupType.Equipped;
		SetActiveInventoryButton ( !equipped );
	}

	public override void SetupTitleBar ()
	{
		_titles = new List<string>() { _l("IDS_WK13_CHTITLE_EVOLVE"), _l("IDS_WK13_CHTITLE_EVOLVE_SELECT_MATERIAL") };
		_subTitle = _l("IDS_WK13_CLOG_MSG_COMPOUND_EVOLVE"); 


		base.SetupTitleBar ();

		// The bottom button runs _Execute.
		_optionContainer.partsBottom.button01.Setup(_l("IDS_WK13_COMMBTN_EVOLVE"),_l("IDS_WK13_COMMBTN_EVOLVE"),_Execute,ButtonType.NO,true);
	}

	public override void WillEnter ()
	{
		int materialMaxCount = Managers.PlayerDataManager.GetComposeAssistMaxCount();
		// The limit from GetComposeAssistMaxCount is formatted into the info message.
		_optionContainer.infoMessage.Refresh (string.Format(_l("IDS_KR_MSG_INVENTORY_TAKEN_FRIEND_CARD_02"), materialMaxCount));
		base.WillEnter ();
		_ShowEvolution ();


	}

	/// <summary>
	/// The card, what it evolves into, and the material cards picked.
	/// </summary>
	void _ShowEvolution()
	{
		Card card = Managers.LobbyScene.selectedCard;
		baseMonster.Setup(card);
		// Shows the target by number, e.g. evolveMonsterId 123 gives No.123.
		targetMonster_TC.text = "No." + card.evolveMonsterId;
		evolveBox.Setup(Managers.LobbyScene.selectedAssistCards);
	}

	/// <summary>
	/// The left button goes to the card box.
	/// </summary>
	void SetActiveInventoryButton(bool active)
	{
		haveLeftButton = active;
	}

	public override void LeftPressed()
	{
		ViewController.SwitchView(ViewIndex.INVENTORY_TAB_LIST);
	}

	public override void BackPressed()
	{
		base.BackPressed();
	}

	public override void RightPressed()
	{
		base.RightPressed();
	}

	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
}
