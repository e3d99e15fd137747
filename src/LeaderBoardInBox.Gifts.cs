using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The other half of LeaderBoardInBox: the rows made for the gifts, and the claims.
/// </summary>
public partial class LeaderBoardInBox
{
	/// <summary>
	/// The list starts afresh on entry, its rows made for the gifts by the adapter.
	/// </summary>
	public override void WillEnter()
	{
		base.WillEnter();
		base._RenewAdapter();
		this.adapter = new ListViewAdapter(this.rowsPrefab, this._contents, new ListViewAdapter.UpdateViewFunction(this.updateItemView));
	}

	/// <summary>
	/// Shows the gift (or the header) in its row, made when there is none.
	/// </summary>
	private GameObject updateItemView(GameObject view, object data)
	{
		if (view == null)
		{
			view = NGUITools.AddChild(this.rowsPrefab, Core.instance.importGlobalPrefab.LeaderBoardInBoxItem);
		}
		view.GetComponent<LeaderBoardInBoxItem>().content = (LeaderBoardInBoxItem.Content)data;
		view.GetComponent<ScrollMenuOption>().setMenuOption(new ScrollMenu.ScrollMenu(data, base.onItemTapped));
		return view;
	}

	/// <summary>
	/// The adapter's rows are the view's items.
	/// </summary>
	private new void _attachItemsToView(List<GameObject> items)
	{
		items.Clear();
		items.AddRange(this.adapter.views);
		base._attachItemsToView(items);
	}

	/// <summary>
	/// Claims the tapped gift or, from the header, all of them; its claim button waits meanwhile.
	/// </summary>
	public new void _OnItemTapped(object data, ScrollMenuOption listOption)
	{
		LeaderBoardInBoxItem.Content content = (LeaderBoardInBoxItem.Content)data;
		ControllerManager.Instance.getTopController().uiMode = PopUpBoard.ClickMode.Disable;
		if (content.isHeader)
		{
			InboxManager.instance.ClaimInboxWithId(0, 0, this.ClaimAllSuccessCallback, this.ClaimAllFailCallback, true);
		}
		else
		{
			listOption.GetComponent<LeaderBoardInBoxItem>().btn_collect.Disable();
			InboxManager.instance.ClaimInboxWithId(content.user.UID, content.user.itemId, this.ClaimAllSuccessCallback, this.ClaimFailCallback);
		}
	}

	/// <summary>
	/// The row's claim button can be tapped again.
	/// </summary>
	private void RevertItemBtnClaim(GameObject row)
	{
		row.GetComponent<LeaderBoardInBoxItem>().btn_collect.Enable();
	}
}
