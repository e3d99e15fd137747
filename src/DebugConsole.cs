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
		
	void Start() {
	}
	
    void OnGUI() {
    }
	
	public static void ReportToServer(bool withScreenShot) {
		Log.Important(new Exception("[Screenshot Taken]\n" + logString));
    }
	
	void InsertLog(string message, string stackTrace, LogType type) {
    }

    private void DrawReportButton() {
    }
}
