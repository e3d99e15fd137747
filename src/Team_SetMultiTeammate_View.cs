using System.Collections.Generic;
using UnityEngine;
using TinyUser;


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
            
        }
    }

    protected override void _SetAvailableSortType(SortType sortType)
    {
        
    }

    public override void Setup(ViewData data = null)
    {
        
    }

    public override void WillEnter()
    {
       
    }     

    private void refreshTeamSize()
    {           
        
    }

	/// <summary>
	/// Each grid item gets its lock or selected state as it is created.
	/// </summary>
	public override void OnItemInit(DataCardIcon data, GridViewDataCardIcon prefab)
	{
        _InitItemState(data, prefab);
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
                if (TeamManager.Team[i].count > 0 && TeamManager.Team[i].cards[0].id == card.id)
                {
                    prefab.Selected();
                    break;
                }
            }
           
        }
    }

	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{

       

    }

    
     
	public override void RightPressed()
    {
        
    }


	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{
        
    }

    public override void BackPressed()
    {
       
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
           
        }
    }

    protected override void _SetAvailableSortType(SortType sortType)
    {
        
    }

    public override void Setup(ViewData data = null)
    {
       
    }

    public override void WillEnter()
    {
        
    }

    public override void OnItemInit(DataCardIcon data, GridViewDataCardIcon prefab)
    {

    }

    protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab)
    {
       
    }

    
   	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab)
	{
       
	}


    public override void BackPressed()
    {
       
    }

    #region Tutorial
    public override void SetupTutorial()
    {
		
    }

    #endregion
}
