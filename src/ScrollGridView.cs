/*
 * Base for grid-like scrolling views. Setup adds an iScroll to the menu container and then calls
 * buildView, which is empty here so a subclass can fill in items. Update ticks the scroller every
 * frame, and the finger handlers pass touches on to it.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class ScrollGridView : View {
	private iScroll _iScroll;
	
	protected List<GameObject> _items;
	protected int _itemsCount;
	protected int _availableRows;
	protected float _itemHeight;
	protected float _itemWidth;
	protected float _itemMargin;
	protected float _listHeight;

	// Temp Solution hold this promise will change GUI structure.
	public FingerDownButton draggableDetection_Btn;

	// to control whether or not to show the sroller by GO on ScrollGridViewCanvas
	public GameObject scrollMenuContainer_GO;

	public GameObject scrollMenuCanvas_GO;

	private Transform _cachedScrollMenuContainer_T;

	// overide this on children's Awake
	public int itemsPerRow;

#region Setup
	public override void Setup(View.ViewData data = null) {
		Debug.LogFormat("asd : {0}", data);
		base.Setup(data);
		// The container transform and iScroll must exist before buildView, because positioning
		// items reads both.
		_cachedScrollMenuContainer_T = scrollMenuContainer_GO.transform;
		_iScroll = scrollMenuContainer_GO.AddComponent<iScroll>();
		_iScroll.AddFragment( draggableDetection_Btn.gameObject );
		buildView();
	}
	
	void Update() {
		if ( _iScroll != null ) {
			_iScroll.Tick();
		}
	}
#endregion

#region buildView()
	public virtual void buildView() {
	}
#endregion

#region BuildViewTools

	private void _PositioningItems(List<GameObject> items, bool isAnimation = false) {
		// update displayIndex
		for (int i=0; i<items.Count; i++) {
			var item = items[i];
			// The column is i % itemsPerRow and the row is i / itemsPerRow. With 3 per row, item 4
			// sits in column 1, row 1: one cell to the right and one row down (negative y).
			item.transform.localPosition = new Vector3(
				i%itemsPerRow * (_itemWidth + _itemMargin), 
				-i/itemsPerRow * (_itemHeight + _itemMargin), 
				0);
			
			if(isAnimation) {
				TweenPosition tweenPosition = item.GetComponent<TweenPosition>();
				if(tweenPosition == null) {
					tweenPosition = item.AddComponent<TweenPosition>(); //it must be only once in game object intentional do not remove it
				}
				
				// Each item slides in from x -100 on its own row, starting 0.2 seconds after the
				// item before it.
				tweenPosition.from = new Vector3(-100, -i/itemsPerRow * (_itemHeight + _itemMargin), 0);
				tweenPosition.to = item.transform.localPosition;
				tweenPosition.delay = i * 0.2f;
			}
		}
		
		// Rounds up to whole rows: 7 items at 3 per row gives (7 + 2) / 3 = 3 rows.
		_listHeight = (items.Count + itemsPerRow - 1)/itemsPerRow * (_itemHeight + _itemMargin);
		
		/* iScroll data update */
		_iScroll.scrollContent_T.localPosition = new Vector3(
			_iScroll.scrollContent_T.localPosition.x,
			0,
			_iScroll.scrollContent_T.localPosition.z);

		_iScroll.maxScrollY = _listHeight - 193;//this is Temp Hack should get from widget itself


		/* below for reposition ListPanel tween*/
		_iScroll.scrollContent_T.localPosition = new Vector3(
			_iScroll.scrollContent_T.localPosition.x,
			0,
			_iScroll.scrollContent_T.localPosition.z);

		//fixed position
		_cachedScrollMenuContainer_T.localPosition = new Vector3( -5, _listHeight );
	}

	public void ReverseList() {
		if (_items.Count == 0) {
			TweenPosition.Begin(this._cachedScrollMenuContainer_T.gameObject, 0.5f, new Vector3(-5, 0f, 0f));
		} else {
			// The height of the rows above the last four items. For example, 10 items at 3 per row
			// give (10 - 4) / 3 = 2 rows, and the tween target is raised to at least this.
			var farThreshold = (_items.Count - 4)/itemsPerRow * (_itemHeight + _itemMargin);
			var lastScrollMenu_T = _iScroll.scrollContent_T;
			var distance = lastScrollMenu_T.localPosition.y;
			
			if (distance < farThreshold) {
				distance = farThreshold;
			}
			
			TweenPosition.Begin(this._cachedScrollMenuContainer_T.gameObject, 0.5f, new Vector3(-5, distance,0));
		}
	}
#endregion
	
	/// <summary>
	/// Touches are ignored until Setup has added the iScroll.
	/// </summary>
	private void _OnFingerDown(Vector2 fingerPos) {
		if ( _iScroll != null ) {
			_iScroll.OnFingerDown( fingerPos );
		}
	}
	
	private void _OnFingerMove(Vector2 fingerPos) {
		if ( _iScroll != null ) {
			_iScroll.OnFingerMove( fingerPos );
		}
	}
	
	private void _OnFingerUp() {
		if ( _iScroll != null ) {
			_iScroll.OnFingerUp();
		}
	}
}
