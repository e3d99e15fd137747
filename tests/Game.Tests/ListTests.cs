/*
 * Drives ListPrefab and GridPrefab from bare GameObjects and checks, through Program.Screen and
 * Program.Execute, which rows are shown and where a tap lands. MakeList puts the four named area
 * objects on the list by reflection, so a list works without a scene prefab. Fruits builds the
 * adapters of titled rows. Rows and cells are then found by their "ListView[Item n]" object names,
 * and every test starts from EngineHost.Reset. The later tests cover a row panel's icon layout, a
 * scroll item's thumb and the scroll bar's sizing and fading.
 */
using UnityEngine;
using Xunit;

/// A list screen as the game's list views make one: it sets its list up in Setup.
public class FruitListView : ListView {
	/// <summary>
	/// Holds the data and row object from the last OnItemTapped call, so a test can check both.
	/// </summary>
	public object tapped;
	public ScrollMenuOption tappedOption;
	/// <summary>
	/// A write-only setter for the protected listPrefab field, so a test can give the view a list
	/// built by MakeList.
	/// </summary>
	public ListPrefab List { set { listPrefab = value; } }

	public override void OnItemTapped(object data, ScrollMenuOption listOption) {
		tapped = data;
		tappedOption = listOption;
	}
}

[Collection("engine")]
public class ListTests {
	/// The list prefab as built: its areas are children of the list; rows are one unit high.
	internal static T MakeList<T>(string name) where T : ListPrefab {
		var list = new GameObject(name).AddComponent<T>();
		// Each name is both a child object and a public ListPrefab field of the same name. If a
		// field is renamed, GetField returns null and the SetValue call throws.
		foreach (var area in new[] { "dragDetectionLayer", "scrollArea", "canvasArea", "itemsContainer" }) {
			var go = new GameObject(area);
			go.transform.parent = list.transform;
			typeof(ListPrefab).GetField(area).SetValue(list, go);
		}
		// The scroll and canvas areas are 10 wide and 4 high. With one-unit rows, the first test
		// sees rows for fruit 0 to 6 built, not for all ten items.
		list.scrollAreaRect = new Rect(0, 0, 10, 4);
		list.canvasAreaRect = new Rect(0, 0, 10, 4);
		var row = (GameObject)Resources.Load("ScrollMenuOptionBasic");
		// Gives the loaded row prefab a MeshRenderer when it has none, before any test makes rows
		// from it.
		if (row.GetComponent<MeshRenderer>() == null)
			row.AddComponent<MeshRenderer>();
		return list;
	}

	/// <summary>
	/// Adds count rows titled "fruit 0" upward, none with its own tap action.
	/// </summary>
	internal static ListViewAdapter Fruits(int count) {
		var adapter = new ListViewAdapter();
		for (int i = 0; i < count; i++)
			adapter.Add(new ScrollMenuOptionBasic.Content("fruit " + i));
		return adapter;
	}

	[Fact]
	public void ListLaysOutRowsFromItsDataAndATapOnARowReachesTheView() {
		EngineHost.Reset();
		var view = new GameObject("view").AddComponent<FruitListView>();
		var list = MakeList<ListPrefab>("list");
		view.List = list;
		// The view is entered after its list is assigned and before the list is set up. The tap
		// below is expected to reach the view's OnItemTapped.
		view.WillEnter();
		list.gameObject.SetActive(true);

		list.Setup(Fruits(10), (GameObject)Resources.Load("ScrollMenuOptionBasic"), 0);
		// The screen holds fruit 0 to 6 and not fruit 7, so only part of the ten items has rows at
		// first.
		string screen = Program.Screen();
		Assert.Contains("\"fruit 0\"", screen);
		Assert.Contains("\"fruit 6\"", screen);
		Assert.DoesNotContain("\"fruit 7\"", screen);

		// Before any scrolling, the row named Item 2 shows fruit 2. Both the data and that same
		// row object must come back through the view.
		Program.Execute("tap ListView[Item 2]");
		Assert.Equal("fruit 2", ((ScrollMenuOptionBasic.Content)view.tapped).title);
		Assert.Same(GameObject.Find("ListView[Item 2]").GetComponent<ScrollMenuOption>(), view.tappedOption);

		// After scrolling to the bottom and running a second, the object named Item 0 shows fruit
		// 6. Row objects are reused with new data as the list moves.
		list.goBot();
		Program.Run(1f);
		Assert.Equal("fruit 6", GameObject.Find("ListView[Item 0]").GetComponent<ScrollMenuOptionBasic>().title_TM.text);
	}

	[Fact]
	public void ARowReusedForNewDataTapsOnceWithTheNewData() {
		EngineHost.Reset();
		var list = MakeList<ListPrefab>("list");
		object tapped = null;
		// This list has no view; its own onItemTapped delegate takes the tap.
		list.onItemTapped = (data, option) => tapped = data;
		list.Setup(Fruits(10), (GameObject)Resources.Load("ScrollMenuOptionBasic"), 0);
		int taps = 0;
		var vegetables = new ListViewAdapter();
		for (int i = 0; i < 10; i++)
			vegetables.Add(new ScrollMenuOptionBasic.Content("vegetable " + i), () => taps++);

		// Refresh with a new adapter binds the existing rows to new data. One tap must run the new
		// row action exactly once and pass the vegetable, not the old fruit, to onItemTapped.
		list.Refresh(vegetables);
		Program.Execute("tap ListView[Item 3]");

		Assert.Equal(1, taps);
		Assert.Equal("vegetable 3", ((ScrollMenuOptionBasic.Content)tapped).title);
		Assert.Contains("\"vegetable 3\"", Program.Screen());
	}

	[Fact]
	public void AListSetUpAgainEnabledAgainOrEmptiedKeepsItsRowsRight() {
		EngineHost.Reset();
		var list = MakeList<ListPrefab>("list");
		var fruits = Fruits(10);
		var row = (GameObject)Resources.Load("ScrollMenuOptionBasic");
		list.Setup(fruits, row, 0);
		// A row is deactivated by hand before the same adapter is set up again. After a short run,
		// fruit 6 must be on screen once more.
		GameObject.Find("ListView[Item 6]").SetActive(false);
		list.Setup(fruits, row, 0);
		Program.Run(0.1f);
		Assert.Contains("\"fruit 6\"", Program.Screen());

		object tapped = null;
		list.onItemTapped = (data, option) => tapped = data;
		// Marks the finger as lifted on the scroll area's iScroll and lets a frame pass. Then the
		// list is disabled and re-enabled, and the argument-free Refresh rebinds the current
		// adapter, so Item 2 still delivers fruit 2.
		list.scrollArea.GetComponent<iScroll>().fingerUp = true;
		Program.Run(0.1f);
		list.gameObject.SetActive(false);
		list.gameObject.SetActive(true);
		list.Refresh();
		Program.Execute("tap ListView[Item 2]");
		Assert.Equal("fruit 2", ((ScrollMenuOptionBasic.Content)tapped).title);

		// An empty adapter leaves no row text containing "fruit" on screen.
		list.Refresh(new ListViewAdapter());
		Assert.DoesNotContain("fruit", Program.Screen());
	}

	[Fact]
	public void ARowsPanelKeepsItsIconOnItsContainer() {
		EngineHost.Reset();
		var panel = new GameObject("panel").AddComponent<ScrollMenuOptionPanel>();
		// The icon container, the border sprite and the panel sprite are all set before SetIcon
		// uses them.
		panel.cardIconContainer = new GameObject("container");
		panel.cardIconContainer.transform.parent = panel.transform;
		panel.cardIconBorder = new GameObject("border").AddComponent<tk2dSprite>();
		panel.panel_Sprite = new GameObject("sprite").AddComponent<tk2dSprite>();
		var icon = new GameObject("icon");
		panel.SetIcon(icon);

		// Setting panelType lays the icon out at once: type A puts it at x 75 and type D at x 64.
		panel.panelType = ScrollMenuOptionPanel.PanelType.TYPE_A;
		Assert.Equal(new Vector3(75, 0, 0), icon.transform.position);
		panel.panelType = ScrollMenuOptionPanel.PanelType.TYPE_D;
		Assert.Equal(new Vector3(64, 0, 0), icon.transform.position);
	}

	[Fact]
	public void ScrollItemsBarStaysOnItsTrack() {
		EngineHost.Reset();
		var track = new GameObject("track");
		track.AddComponent<tk2dSlicedSprite>();
		track.AddComponent<MeshRenderer>();
		track.transform.localScale = new Vector3(1, 10, 1);
		var bar = new GameObject("bar");
		bar.transform.parent = track.transform;
		var thumb = new GameObject("thumb").AddComponent<tk2dSlicedSprite>();
		thumb.dimensions = new Vector2(1, 3);
		thumb.transform.parent = bar.transform;
		// The bar is inactive while ScrollItem is added and given its thumb. Unity delays Awake
		// and OnEnable until activation, so they see scrollBarInnerT already set.
		bar.SetActive(false);
		var item = bar.AddComponent<ScrollItem>();
		item.scrollBarInnerT = thumb.transform;
		bar.SetActive(true);

		// The pointer is held far above the 10-high track.
		EngineHost.SetMouse(new Vector3(0, 500, 0), true);
		item.Enable(track.transform);
		Program.Run(0.1f);
		// The expected -7 is the track's 10 less the thumb's 3: the thumb stays inside the track.
		Assert.Equal(-7, thumb.transform.localPosition.y, 3);
	}

	[Fact]
	public void ScrollBarSizesItsThumbToTheShownShareAndFadesAfterTheListMoves() {
		EngineHost.Reset();
		var bar = ((GameObject)Object.Instantiate(Resources.Load("ScrollBar"))).GetComponent<ScrollBar>();
		var canvas = new GameObject("canvas");
		canvas.AddComponent<iCanvas>().height = 400;

		// The thumb takes the shown share of the canvas: 400 / 1000 × 400 = 160.
		ScrollBar.Setup(canvas, 1000);
		Assert.Equal(160, bar.scrollBarScroll_9Sprite.dimensions.y, 3);
		// With no movement, the thumb has faded to alpha 0 within half a second.
		Program.Run(0.5f);
		Assert.Equal(0, bar.scrollBarScroll_9Sprite.color.a, 3);

		// A move shows the thumb again at full alpha and shifts it up past 200. After 1.5 s
		// without moves, it fades out again.
		ScrollBar.MoveY(300);
		Program.Run(0.3f);
		Assert.Equal(1, bar.scrollBarScroll_9Sprite.color.a, 3);
		Assert.True(bar.scrollBarScroll_9Sprite.transform.localPosition.y > 200);
		Program.Run(1.5f);
		Assert.Equal(0, bar.scrollBarScroll_9Sprite.color.a, 3);
	}
}

/// A grid cell as the game's grid cells are: Init shows its data.
public class FruitCell : GridOption {
	public override void Setup() { }
	/// <summary>
	/// Init only stores the data, so a test can read which data each cell received.
	/// </summary>
	public override void Init(object data) { this.data = data; }
	public override void Show() { }
	public override void Hide() { }
}

public class FruitGridView : GridView {
	public object tapped;
	public GridOption tappedOption;
	public GridPrefab Grid { set { gridPrefab = value; } }
	public override void OnItemTapped(object data, GridOption gridOption) { tapped = data; tappedOption = gridOption; }
	/// <summary>
	/// An empty override, so the grid view has no refresh behaviour of its own in these tests.
	/// </summary>
	protected override void _RefreshList() { }
}

[Collection("engine")]
public class GridTests {
	[Fact]
	public void GridLaysOutCellsInRowsAndATapOnACellReachesTheView() {
		EngineHost.Reset();
		var view = new GameObject("view").AddComponent<FruitGridView>();
		var grid = ListTests.MakeList<GridPrefab>("grid");
		// Cells are 2 wide, and 2 rows are shown.
		grid._itemWidth = 2;
		grid._rowsShowCount = 2;
		var cell = new GameObject("cell");
		cell.AddComponent<MeshRenderer>();
		cell.AddComponent<BoxCollider>();
		cell.AddComponent<FruitCell>();
		view.Grid = grid;
		view.WillEnter();
		grid.gameObject.SetActive(true);

		grid.Setup(ListTests.Fruits(6), cell, 3, 0);
		var fifth = GameObject.Find("ListView[Item 4]");
		// With 3 cells a row, item 4 sits in row 1, column 1: x = 1 × 2 = 2 and y = -1 for
		// one-unit rows.
		Assert.Equal(new Vector3(2, -1, 0), fifth.transform.localPosition);
		Assert.Equal("fruit 4", ((ScrollMenuOptionBasic.Content)fifth.GetComponent<FruitCell>().data).title);

		Program.Execute("tap ListView[Item 4]");
		Assert.Equal("fruit 4", ((ScrollMenuOptionBasic.Content)view.tapped).title);
		// Six cells in rows of three make two rows, so item 4 is in the last row and not in the
		// first column.
		Assert.True(view.tappedOption.isLastRow);
		Assert.False(view.tappedOption.isFirstColumn);

		// A refresh keeps the first cell in place; with no data the cells are hidden.
		grid.Refresh();
		Assert.Equal(Vector3.zero, grid.firstItem.transform.localPosition);
		grid.Refresh(new ListViewAdapter());
		Assert.DoesNotContain("ListView[Item", Program.Screen());
	}
}
