/*
 * An empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class PrivateAnimate_ObjectThrowIn : MonoBehaviour {
}
