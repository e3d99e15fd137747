using System.Collections.Generic;
using UnityEngine;


public class Team_SetMultiTeammate_View : Inventory_Selection_View
{
    /// <summary>
    /// Flag for a back step this view expects.
    /// </summary>
    private bool _expectedBack;
    private string overCost_Text;
    /// <summary>
    /// Running total cost of the chosen teammates.
    /// </summary>
    private int totalCost = 0;

    /// <summary>
    /// Static, so every instance shares one saved position; SetStoredPosition writes it and
    /// ResetStoredPosition zeroes it.
    /// </summary>
    private static float _storedPosition = 0;
    public override void SetStoredPosition(float i)
    {
        _storedPosition = i;
    }

    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }
    

    private List<SortType> _availableSortType;

    /// <summary>
    /// Write-only; the sort changes only when this is assigned.
    /// </summary>
    private SortType _sortType
    {
        set
        {
            _gridViewData.sortType = value;
        }
    }

    /// <summary>
    /// The teams as the player sets them, kept by the server on the right button; the team shown
    /// (its tab's index), and its tabs.
    /// </summary>
    private Team[] _teams;
    private int _teamIndex;
    private List<TeamTabButton_Prefab> _tabs = new List<TeamTabButton_Prefab>();

    protected override void _SetAvailableSortType(SortType sortType)
    {
        _availableSortType = new List<SortType> { sortType };
        _sortType = sortType;
    }

    /// <summary>
    /// The player's cards, several to pick for the team shown; a tab a team ("team_1" ...) to
    /// switch to it; left picks the team's leader, right keeps the teams.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        _selection = new SelectionGridView(true, ServerCom.user.teamSize);
        _SetAvailableSortType(SortType.LEVEL);
        haveBackButton = haveLeftButton = haveRightButton = true;
        _leftBtnName = "Leader";
        _rightBtnName = "Save";
        for (int i = _tabs.Count; i < ServerCom.user.teams.Length; i++)
        {
            TeamTabButton_Prefab tab = NGUITools.AddChild(gameObject, Resources.Load<GameObject>("TeamTabButton_Prefab")).GetComponent<TeamTabButton_Prefab>();
            tab.name = "team_" + (i + 1);
            tab.index = i;
            tab.gameObject.GetOrAddComponent<Button>().onClick = btn => {
                _teamIndex = GameDataController.selectedDeckIndex = tab.index;
                _RefreshList();
            };
            _tabs.Add(tab);
        }
    }

    /// <summary>
    /// The teams as the server keeps them.
    /// </summary>
    public override void WillEnter()
    {
        _teams = System.Array.ConvertAll(ServerCom.user.teams, team => new Team(team));
        base.WillEnter();
        refreshTeamSize();
    }     

    /// <summary>
    /// The team shown fills at most the team size: more picks are not taken.
    /// </summary>
    private void refreshTeamSize()
    {           
        _selection.max = ServerCom.user.teamSize;
    }

    public override float GetStoredPosition()
    {
        return _storedPosition;
    }

    protected override List<SortType> _GetAvailableSortType()
    {
        return _availableSortType;
    }

    protected override SortType _GetCurrentSortType()
    {
        return _gridViewData.sortType;
    }

    protected override List<DataCardIcon> _CreateDataCardList()
    {
        return _DataCardList(ServerCom.user.inventory.cards.Values);
    }

	/// <summary>
	/// Each grid item gets its lock or selected state as it is created, and its place in the team
	/// shown on top (1 the leader).
	/// </summary>
	public override void OnItemInit(DataCardIcon data, GridViewDataCardIcon prefab)
	{
        _InitItemState(data, prefab);
        prefab.addOn.topText_TC.text = "";
        foreach (KeyValuePair<int, Card> place in _teams[_teamIndex].cards)
            if (place.Value == data.card)
                prefab.addOn.topText_TC.text = (place.Key + 1).ToString();
	}

    /// <summary>
    /// The first check returns early, so a locked card is never also marked selected.
    /// </summary>
    private void _InitItemState(DataCardIcon data, GridViewDataCardIcon prefab)
    {

        

        //Lock
        if (!TeamManager.Team[0].IsEmpty() && data.opponentTargetType == OpponentTargetType.faceless )
        {
            // Faceless cards are locked once the first team slot holds a card.
            prefab.SetLock(true);
            return;
        }
        else
        {            
            //Add button
            Card card = (Card)data.objValue;
            // A card shows as selected when it leads any non-empty team; the count check stops
            // reading cards[0] of an empty team. The loop stops at the first match, so a card in
            // several teams is marked once.
            for (int i = 0; i < TeamManager.Team.Count; i++)
            {
                if (TeamManager.Team[i].count > 0 && TeamManager.Team[i].cards[0].cardId == card.cardId)
                {
                    prefab.Selected();
                    break;
                }
            }
           
        }
    }

	/// <summary>
	/// A card of the team shown leaves it, but its leader (place 1), which only the leader pick
	/// changes; another takes its first empty place, while there is one.
	/// </summary>
	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{
        Dictionary<int, Card> cards = _teams[_teamIndex].cards;
        foreach (KeyValuePair<int, Card> place in cards)
            if (place.Value == data.card)
            {
                if (place.Key > 0)
                    cards.Remove(place.Key);
                _RefreshList();
                return;
            }
        for (int place = 0; place < _selection.max; place++)
            if (!cards.ContainsKey(place))
            {
                cards[place] = data.card;
                break;
            }
        _RefreshList();
    }

    
     
	/// <summary>
	/// The server keeps the teams as set.
	/// </summary>
	public override void RightPressed()
    {
        StartCoroutine(BackendEx.SetTeams(_teams, ServerCom.user.teamSize, result => {
            if (result == null)
                return;
            Toast.instance.ShowMessage("Teams saved");
            WillEnter();
        }));
    }

    /// <summary>
    /// To the pick of the shown team's leader, in the teams as they stand.
    /// </summary>
    public override void LeftPressed()
    {
        ViewController.SwitchView(ViewIndex.TEAM_SELECTION_SINGLE, new ViewData(_teamIndex, 0, _teams));
    }

	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{
        
    }

    public override void BackPressed()
    {
       base.BackPressed();
    }
}   

public class Team_SetSingleTeammate_View : Inventory_Selection_View
{
    private bool _expectedBack;

    /// <summary>
    /// Separate static position from the multi view, so each screen keeps its own scroll.
    /// </summary>
    private static float _storedPosition = 0;
    public override void SetStoredPosition(float i)
    {
        _storedPosition = i;
    }

    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }
    

    private List<SortType> _availableSortType;

    private SortType _sortType
    {
        set
        {
           _gridViewData.sortType = value;
        }
    }

    /// <summary>
    /// The team and the place the card is picked for, in the teams as the team view shows them.
    /// </summary>
    private int _teamIndex;
    private int _place;
    private Team[] _teams;

    protected override void _SetAvailableSortType(SortType sortType)
    {
        _availableSortType = new List<SortType> { sortType };
        _sortType = sortType;
    }

    /// <summary>
    /// The player's cards, one to pick for the place (object1) of the team (object0) of the teams
    /// (object2).
    /// </summary>
    public override void Setup(ViewData data = null)
    {
       base.Setup(data);
       _SetAvailableSortType(SortType.LEVEL);
       haveBackButton = true;
       if (data != null)
       {
           _teamIndex = (int)data.object0;
           _place = (int)data.object1;
           _teams = (Team[])data.object2;
       }
    }

    public override void WillEnter()
    {
        base.WillEnter();
    }

    public override float GetStoredPosition()
    {
        return _storedPosition;
    }

    protected override List<SortType> _GetAvailableSortType()
    {
        return _availableSortType;
    }

    protected override SortType _GetCurrentSortType()
    {
        return _gridViewData.sortType;
    }

    protected override List<DataCardIcon> _CreateDataCardList()
    {
        return _DataCardList(ServerCom.user.inventory.cards.Values);
    }

    public override void OnItemInit(DataCardIcon data, GridViewDataCardIcon prefab)
    {

    }

    protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab)
    {
       
    }

    
   	/// <summary>
   	/// The card takes the place (leaving any other place of the team), the server keeps the
   	/// teams, and the view goes back.
   	/// </summary>
   	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{
       foreach (KeyValuePair<int, Card> place in new Dictionary<int, Card>(_teams[_teamIndex].cards))
           if (place.Value == data.card)
               _teams[_teamIndex].cards.Remove(place.Key);
       _teams[_teamIndex].cards[_place] = data.card;
       StartCoroutine(BackendEx.SetTeams(_teams, ServerCom.user.teamSize, result => {
           if (result != null)
               BackPressed();
       }));
	}


    public override void BackPressed()
    {
       base.BackPressed();
    }

    #region Tutorial
    public override void SetupTutorial()
    {
		
    }

    #endregion
}
