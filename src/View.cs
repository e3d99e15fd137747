using System;
using System.Collections.Generic;

using UnityEngine;

public class View : iMonoBehaviour {
	public Action onSwitchingView;
	
	public ViewIndex viewIndex;
	public ViewIndex viewIdentifier;

	public bool haveTitleBar;
	public bool haveBackButton;
	public bool haveLeftButton;
	public bool haveRightButton;

	public bool blockFooter;
	
	protected string _titleName;

	/// <summary>
	/// The view's titles, the first on top, and the line of help under them.
	/// </summary>
	protected List<string> _titles;
	protected string _subTitle;
	
	public bool isRequireUI = false;
	
	public MenuTitleBar titleBar;
	
	public MenuTitleBarBackButton backBtn;
	
	public MenuButton_Prefab menuBtn_L;
	
	public MenuButton_Prefab menuBtn_R;

	public Texture2D[] texturesUnloadWhenDestory;

	protected View.ViewData _viewData;

	/// <summary>
	/// What the view hands on when it exits.
	/// </summary>
	public object _functionParam;
	

#region initial setup
	public virtual void SetupBasicComponents() {
		Setup_BackBtn();
		SetupTitleBar();
		Setup_MenuBtn_L();
		Setup_MenuBtn_R();
	}
	
	/// <summary>
	/// The back button shows when the view has one; its tap is the back key.
	/// </summary>
	public virtual void Setup_BackBtn() {
		backBtn.gameObject.SetActive(haveBackButton);
	}
	
	public virtual void SetupTitleBar() {
		titleBar.gameObject.SetActive(haveTitleBar);
		if (haveTitleBar)
			titleBar.Setup(_titleName);
	}
	
	public virtual void Setup_MenuBtn_L() {
		menuBtn_L.gameObject.SetActive(haveLeftButton);
		menuBtn_L.onClick = (btn) => LeftPressed();
	}
	
	public virtual void Setup_MenuBtn_R() {
		menuBtn_R.gameObject.SetActive(haveRightButton);
		menuBtn_R.onClick = (btn) => RightPressed();
	}
	
	public virtual void Setup(View.ViewData data) {
		viewData = data;
	}
#endregion

#region Entering the view
	public virtual void WillEnter() {
	}

	public virtual void OnEnterDidFinish() {
	}
#endregion

#region Leaving the view
	public virtual void WillExit() {
		SwitchingView();
	}

	public void SwitchingView() {
		if (onSwitchingView != null)
			onSwitchingView();
	}

	public virtual void OnExitDidFinish() {
		CancelInvoke();
		StopAllCoroutines();
	}
#endregion

#region Core

	protected string _rightBtnName { set { if (menuBtn_R != null) menuBtn_R._name = value; } }

	protected string _leftBtnName { set { if (menuBtn_L != null) menuBtn_L._name = value; } }

#region button pressed
	public virtual void BackPressed() {
		ViewController.Back();
	}

	/// <summary>
	/// Leaves the view the way the base back key does, whatever the view's own BackPressed does.
	/// </summary>
	public virtual void Exit() {
		ViewController.Back();
	}

	public virtual void RightPressed() {
		ViewController.RightPressed();
	}

	public virtual void LeftPressed() {
		ViewController.LeftPressed();
	}
#endregion

#region buuton touches
	public virtual void OnItemTapped(GameObject in_go) {
	}
#endregion

	/*
	 * this is for tutorial
	 * some view have child scroll view that make setup tutorial more complicated
	 * if a view is causing this problem, it would handle it do so in the sub-class
	 */
	public virtual void SetupTutorial() {
		XftWeightIndicator.Instance.setupTutorial();
	}

	/// <summary>
	/// What the view was opened with.
	/// </summary>
	public View.ViewData viewData { get { return _viewData; } protected set { _viewData = value; } }

	/// <summary>
	/// The text of the key in the player's language.
	/// </summary>
	protected string _l(string key) {
		return Language.Get(key);
	}
	
#endregion
	
	public class ViewData {
		Dictionary<string, object> _objDictionary;

		Dictionary<string, int> _intDictionary;

		public string title;
		public string subtitle;
		public string subtitle2;
		public object objects;
		public object object0;
		public object object1;
		public object object2;

		public ViewData() {
		}

		public ViewData(object object0 = null, object object1 = null, object object2 = null) {
			this.object0 = object0;
			this.object1 = object1;
			this.object2 = object2;
		}

		void _lazyAllocIntDictionary() {
			if (_intDictionary == null)
				_intDictionary = new Dictionary<string, int>();
		}
		
		void _lazyAllocObjDictionary() {
			if (_objDictionary == null)
				_objDictionary = new Dictionary<string, object>();
		}

		public void setParamInt(string key, int value) {
			_lazyAllocIntDictionary();
			_intDictionary.Add(key, value);
		}

		public void setParamObject(string key, object value) {
			_lazyAllocObjDictionary();
			_objDictionary.Add(key, value);
		}

		public int customInt { set { setParamInt("customInt", value); }}
		public object customObject { set { setParamObject("customObject", value); }}

		/// <summary>
		/// The item kept under the key (null for none), and the item as view data.
		/// </summary>
		public object get(CONST.VIEW_DATA key) {
			object item;
			return _objDictionary != null && _objDictionary.TryGetValue(key.ToString(), out item) ? item : null;
		}

		public ViewData getItem(CONST.VIEW_DATA key) {
			return get(key) as ViewData;
		}

		public void set(CONST.VIEW_DATA key, object value) {
			_lazyAllocObjDictionary();
			_objDictionary[key.ToString()] = value;
		}

		/// <summary>
		/// The data a monster profile shows, in the mode it opens in: the player's picture, id,
		/// name, floor and its description, icons, two texts, team, main icon, level and attack.
		/// </summary>
		public static ViewData ShowD(MonsterInfoData.M_MODE mode, Texture2D profilePicTexture = null, int uid = 0, string userName = "",
				string floorName = "", tk2dSpriteCollectionData profileCollectionData = null, string floorDescription = "", string text1 = "",
				string[] teamIds = null, long mainIconId = 0, long level = 0, long maxAtt = 0, string text2 = "") {
			ViewData data = new ViewData(mode);
			data.set(CONST.VIEW_DATA._TEXTURE_2D__1, profilePicTexture);
			data.set(CONST.VIEW_DATA._INT___3, uid);
			data.set(CONST.VIEW_DATA._STRING_5, userName);
			data.set(CONST.VIEW_DATA._STRING_6, floorName);
			data.set(CONST.VIEW_DATA._BYTE_2, profileCollectionData);
			data.set(CONST.VIEW_DATA._STRING_7, floorDescription);
			data.set(CONST.VIEW_DATA._STRING_3, text1);
			for (int i = 0; teamIds != null && i < teamIds.Length; i++)
				data.set(CONST.VIEW_DATA._STRING_8 + i, teamIds[i]);
			data.set(CONST.VIEW_DATA._LONG__1, mainIconId);
			data.set(CONST.VIEW_DATA._LONG__2, level);
			data.set(CONST.VIEW_DATA._LONG__3, maxAtt);
			data.set(CONST.VIEW_DATA._STRING_4, text2);
			return data;
		}
	}
}
