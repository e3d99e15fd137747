using UnityEngine;

/// <summary>
/// The other half of LeaderBoard: the list made from the ranking's records on entry, its title
/// bar, and its sort.
/// </summary>
public partial class LeaderBoard
{
	private LeaderBoard.Sort _sort;

	/// <summary>
	/// The list's sort, kept between visits.
	/// </summary>
	private class Sort
	{
		private static SortType _storedSortType = SortType.SortType_SortByFloor;

		public SortType sortType = Sort._storedSortType;

		public void storeSortType()
		{
			Sort._storedSortType = this.sortType;
		}
	}

	/// <summary>
	/// Asks the server for the ranking, then lays it out.
	/// </summary>
	public override void WillEnter()
	{
		base.WillEnter();
		if (this._size == null)
		{
			this._size = NGUITools.AddChild(base.gameObject, Core.instance.importGlobalPrefab.MenuTitleBarSize).GetComponent<MenuTitleBarSize>();
			base.gameObject.GetOrAddComponent<TransitionCanvasFade>();
		}
		this.itemPrefab = Core.instance.importGlobalPrefab.LeaderBoardItem;
		this.itemPrefab.GetComponent<LeaderBoardItem>().tk2dIconCollectionData = SpriteUtility.tk2dMonsterCollectionData;
		this.UpdateList();
	}

	/// <summary>
	/// Lays the ranking's records out afresh: the header, then a row a player, first place first.
	/// </summary>
	private void _RefreshList()
	{
		base._RenewAdapter();
		this.tData = new LeaderBoardDataGroup();
		this.tData.SetUsers(RankingManager.instance.rankingRecords);
		this.SetList();
		base._attachItemsToView(this._itemList);
		base.SetupListPos();
	}
}
