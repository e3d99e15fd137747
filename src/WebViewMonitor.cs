/*
 * An empty component with no fields or methods; adding it only marks a GameObject.
 */
using UnityEngine;

public class WebViewMonitor : MonoBehaviour {
	
}
