/*
 * Lists the topics of one manual chapter and opens the tapped topic as a scroll message. Each
 * row's data is an int key. OnItemTapped maps that key to a localized title and body through a
 * switch, and builds a subtitle from the page title and the row's label. It then pushes the
 * preference scroll-message overlay with the title, the subtitle and the body.
 */
using UnityEngine;
using I2.Loc;

public partial class Preferences_GameManual_Sub_View : ListView
{
	/// <summary>
	/// ResetStoredPosition sets this back to 0, and InitList receives it on the next Setup.
	/// </summary>
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		// The list title and the subtitle prefix both come from _PAGE_TITLE.
		InitList(_storedPosition, _PAGE_TITLE);
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		// Every tap is tracked under the same manual page tag, whatever topic is picked.
		Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page);
		// The tapped option is expected to be a ScrollMenuOptionPreferenceMenu; both its label
		// text and its data are read below.
		ScrollMenuOptionPreferenceMenu row = listOption as ScrollMenuOptionPreferenceMenu;
		string content = "";
		string title = "";
		// For example, a row labelled Cards on a page titled Glossary gives Glossary - Cards.
		string subTitle = _PAGE_TITLE + " - " + row.label.TextField.text;
		// row.data is unboxed as an int, and each case pairs key N with A_N and A_N_content. A key
		// with no case, such as 66, leaves title and content as empty strings, and the message
		// still opens.
		switch ((int)row.data) {
		// The order of the cases has no effect; the keys handled are 8, 10, 15, 16, 55 to 65, 67
		// to 81, and 87 to 109.
		case 8:
			content = ScriptLocalization.A_8_content;
			title = ScriptLocalization.A_8;
			break;
		case 10:
			content = ScriptLocalization.A_10_content;
			title = ScriptLocalization.A_10;
			break;
		case 15:
			content = ScriptLocalization.A_15_content;
			title = ScriptLocalization.A_15;
			break;
		case 16:
			content = ScriptLocalization.A_16_content;
			title = ScriptLocalization.A_16;
			break;
		case 87:
			content = ScriptLocalization.A_87_content;
			title = ScriptLocalization.A_87;
			break;
		case 88:
			content = ScriptLocalization.A_88_content;
			title = ScriptLocalization.A_88;
			break;
		case 89:
			content = ScriptLocalization.A_89_content;
			title = ScriptLocalization.A_89;
			break;
		case 90:
			content = ScriptLocalization.A_90_content;
			title = ScriptLocalization.A_90;
			break;
		case 91:
			content = ScriptLocalization.A_91_content;
			title = ScriptLocalization.A_91;
			break;
		case 92:
			content = ScriptLocalization.A_92_content;
			title = ScriptLocalization.A_92;
			break;
		case 93:
			content = ScriptLocalization.A_93_content;
			title = ScriptLocalization.A_93;
			break;
		case 94:
			content = ScriptLocalization.A_94_content;
			title = ScriptLocalization.A_94;
			break;
		case 95:
			content = ScriptLocalization.A_95_content;
			title = ScriptLocalization.A_95;
			break;
		case 96:
			content = ScriptLocalization.A_96_content;
			title = ScriptLocalization.A_96;
			break;
		// This run goes from 55 to 81 and skips 66.
		case 55:
			content = ScriptLocalization.A_55_content;
			title = ScriptLocalization.A_55;
			break;
		case 56:
			content = ScriptLocalization.A_56_content;
			title = ScriptLocalization.A_56;
			break;
		case 57:
			content = ScriptLocalization.A_57_content;
			title = ScriptLocalization.A_57;
			break;
		case 58:
			content = ScriptLocalization.A_58_content;
			title = ScriptLocalization.A_58;
			break;
		case 59:
			content = ScriptLocalization.A_59_content;
			title = ScriptLocalization.A_59;
			break;
		case 60:
			content = ScriptLocalization.A_60_content;
			title = ScriptLocalization.A_60;
			break;
		case 61:
			content = ScriptLocalization.A_61_content;
			title = ScriptLocalization.A_61;
			break;
		case 62:
			content = ScriptLocalization.A_62_content;
			title = ScriptLocalization.A_62;
			break;
		case 63:
			content = ScriptLocalization.A_63_content;
			title = ScriptLocalization.A_63;
			break;
		case 64:
			content = ScriptLocalization.A_64_content;
			title = ScriptLocalization.A_64;
			break;
		case 65:
			content = ScriptLocalization.A_65_content;
			title = ScriptLocalization.A_65;
			break;
		case 67:
			content = ScriptLocalization.A_67_content;
			title = ScriptLocalization.A_67;
			break;
		case 68:
			content = ScriptLocalization.A_68_content;
			title = ScriptLocalization.A_68;
			break;
		case 69:
			content = ScriptLocalization.A_69_content;
			title = ScriptLocalization.A_69;
			break;
		case 70:
			content = ScriptLocalization.A_70_content;
			title = ScriptLocalization.A_70;
			break;
		case 71:
			content = ScriptLocalization.A_71_content;
			title = ScriptLocalization.A_71;
			break;
		case 72:
			content = ScriptLocalization.A_72_content;
			title = ScriptLocalization.A_72;
			break;
		case 73:
			content = ScriptLocalization.A_73_content;
			title = ScriptLocalization.A_73;
			break;
		case 74:
			content = ScriptLocalization.A_74_content;
			title = ScriptLocalization.A_74;
			break;
		case 75:
			content = ScriptLocalization.A_75_content;
			title = ScriptLocalization.A_75;
			break;
		case 76:
			content = ScriptLocalization.A_76_content;
			title = ScriptLocalization.A_76;
			break;
		case 77:
			content = ScriptLocalization.A_77_content;
			title = ScriptLocalization.A_77;
			break;
		case 78:
			content = ScriptLocalization.A_78_content;
			title = ScriptLocalization.A_78;
			break;
		case 79:
			content = ScriptLocalization.A_79_content;
			title = ScriptLocalization.A_79;
			break;
		case 80:
			content = ScriptLocalization.A_80_content;
			title = ScriptLocalization.A_80;
			break;
		case 81:
			content = ScriptLocalization.A_81_content;
			title = ScriptLocalization.A_81;
			break;
		// Keys 97 to 109 continue on from 96.
		case 97:
			content = ScriptLocalization.A_97_content;
			title = ScriptLocalization.A_97;
			break;
		case 98:
			content = ScriptLocalization.A_98_content;
			title = ScriptLocalization.A_98;
			break;
		case 99:
			content = ScriptLocalization.A_99_content;
			title = ScriptLocalization.A_99;
			break;
		case 100:
			content = ScriptLocalization.A_100_content;
			title = ScriptLocalization.A_100;
			break;
		case 101:
			content = ScriptLocalization.A_101_content;
			title = ScriptLocalization.A_101;
			break;
		case 102:
			content = ScriptLocalization.A_102_content;
			title = ScriptLocalization.A_102;
			break;
		case 103:
			content = ScriptLocalization.A_103_content;
			title = ScriptLocalization.A_103;
			break;
		case 104:
			content = ScriptLocalization.A_104_content;
			title = ScriptLocalization.A_104;
			break;
		case 105:
			content = ScriptLocalization.A_105_content;
			title = ScriptLocalization.A_105;
			break;
		case 106:
			content = ScriptLocalization.A_106_content;
			title = ScriptLocalization.A_106;
			break;
		case 107:
			content = ScriptLocalization.A_107_content;
			title = ScriptLocalization.A_107;
			break;
		case 108:
			content = ScriptLocalization.A_108_content;
			title = ScriptLocalization.A_108;
			break;
		case 109:
			content = ScriptLocalization.A_109_content;
			title = ScriptLocalization.A_109;
			break;
		}
		
		// The overlay gets the topic title as title, the chapter-and-row line as subtitle, and the
		// body as subtitle2.
		View.ViewData messageData = new View.ViewData();
		messageData.title 		= title;
		messageData.subtitle 		= subTitle == null ? "" : subTitle;
		messageData.subtitle2		= content;
		ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_PREFERENCE, messageData);
	}
}
