/*
 * An empty component class, adding no behaviour to its GameObject.
 */
using UnityEngine;

public class Storm8IconController : MonoBehaviour {
}
