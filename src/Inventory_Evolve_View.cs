using System.Collections.Generic;
using System.Linq;
using P31RestKit;
using Holoville.HOTween;
using SmartLocalization;

/// <summary>
/// Evolve screen: checks materials, reloads the inventory, then asks the server to evolve.
/// </summary>
public class Inventory_Evolve_View : View
{
	public ContainerObject				infoRoot_GO;
	public EvolveContainer_Prefab		evolveBox;
	public Prefab_MonsterSelectionStatusView baseMonster;
	public Prefab_MonsterSelectionStatusView targetMonster;
	public TextContent		 	targetMonster_TC;

	private int _canEvolve;


	private void _Execute()
	{
		
		// Stops before any server call if no material card is chosen.
		if(0 == GameState.current.GetSelectedAssistCardUid().Count){
			Toast.instance.ShowMessage( _l("IDS_WK13_CBODY_SEL_UPGRADE_MONSTER"));		///< 합성에 필요한 몬스터를 선택해주세요.
			return;
		}
		LoadingIndicatorView.Show();
		
		StartCoroutine(
			BackendEx.GetUserAuthInventory(
				( inventory ) => {
					// On failure this returns without hiding the loading indicator.
					if( inventory == null ) return;
					
					FromServer.UpDateUserAuthInventory( inventory );
					
					
					// The base card may be gone after the reload; stop here instead of sending a
					// stale uid.
					if( PlayerAsset.CardUidList.Contains( (int)Managers.LobbyScene.selectedCard.uid ) == false )
					{
						LoadingIndicatorView.Hide();
						Toast.instance.ShowMessage( _l("IDS_TS_BODY_UNABLE_COMPOUND") );
						return;
					}
					
					StartCoroutine(
						BackendEx.EvolveMonster(
							Managers.LobbyScene.selectedCard.uid,
							( result ) => {
								LoadingIndicatorView.Hide();
								// A null result leaves the screen as it is; success replaces the
								// stack with the animation.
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
		
		// A new state object for each setup; both delegates cast it to the evolve state manager,
		// so it must be that type.
		Managers.LobbyScene = new GameStateEx
			(
					(tk2dUIItem card) => ((Inventory_Evolve_StateMangager)Managers.LobbyScene).OnBaseMonsterSelectDelegate(card)
					, (tk2dUIItem card) => ((Inventory_Evolve_StateMangager)Managers.LobbyScene).OnMaterialMonsterToggleDelegate(card)
			);

		// data must be Inventory_Evolve_ViewData, or the cast throws.
		if( ((Inventory_Evolve_ViewData)data).isSelectBaseMonster ){
			((Inventory_Evolve_StateMangager)Managers.LobbyScene).to( Inventory_Evolve_StateMangager.Step.SELECT_BASE_MONSTER );
		}else{
			((Inventory_Evolve_StateMangager)Managers.LobbyScene).to( Inventory_Evolve_StateMangager.Step.SELECT_MONSTER );
		}

		Managers.LobbyScene.started();

		// Read from currentView's data, not from the data argument; equipped cards hide the
		// inventory button.
		bool equipped = ((Inventory_Evolve_ViewData)Managers.currentView.viewData).card.baseGroupType == BaseGroupType.Equipped;
		SetActiveInventoryButton ( !equipped );
	}

	public override void SetupTitleBar ()
	{
		_titles = new List<string>() { _l("IDS_WK13_CHTITLE_EVOLVE"), _l("IDS_WK13_CHTITLE_EVOLVE_SELECT_MATERIAL") };
		_subTitle = _l("IDS_WK13_CLOG_MSG_COMPOUND_EVOLVE"); 


		base.SetupTitleBar ();

		_optionContainer.partsBottom.button01.Setup(_l("IDS_WK13_COMMBTN_EVOLVE"),_l("IDS_WK13_COMMBTN_EVOLVE"),_Execute,ButtonType.NO,true);
	}

	public override void WillEnter ()
	{
		// Set before base.WillEnter so the message is ready when the view enters.
		int materialMaxCount = Managers.PlayerDataManager.GetComposeAssistMaxCount();
		_optionContainer.infoMessage.Refresh (string.Format(_l("IDS_KR_MSG_INVENTORY_TAKEN_FRIEND_CARD_02"), materialMaxCount));
		base.WillEnter ();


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
