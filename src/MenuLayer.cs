using UnityEngine;

/// The layer the menus are put on.
public class MenuLayer : MonoBehaviour {
}
