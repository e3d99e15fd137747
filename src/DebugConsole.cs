using UnityEngine;
using WWWTest;
using HackKs;
using System;

public class DebugConsole : MonoBehaviour {
	
	private static DebugConsole instance = null;

	private static string watchdogString;
	
	private static string logString;
	
	void Awake () {
		#if UNITY_BLACKBERRY || UNITY_WP8
		Debug.Log("DebugConsole UNITY_BLACKBERRY || UNITY_WP8");
		Application.RegisterLogCallback(new Application.LogCallback(InsertLog));
		#endif
	}
		
	/// <summary>
	/// Keeps every log message from now on.
	/// </summary>
	void Start() {
		instance = this;
		logString = "";
		Application.RegisterLogCallback(new Application.LogCallback(InsertLog));
	}
	
    void OnGUI() {
		GUILayout.Label(logString);
		DrawReportButton();
    }
	
	public static void ReportToServer(bool withScreenShot) {
		Log.Important(new Exception("[Screenshot Taken]\n" + logString));
    }
	
	void InsertLog(string message, string stackTrace, LogType type) {
		logString += type + ": " + message + "\n" + stackTrace;
    }

    private void DrawReportButton() {
		if (GUI.Button(new Rect(Screen.width - 110, 10, 100, 40), "Report"))
			ReportToServer(true);
    }
}
