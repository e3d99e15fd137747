/*
 * A component holding private arrays of transforms and materials.
 */
using UnityEngine;

public class SplitedItem : MonoBehaviour
{
	Transform[] t;

	Material[] mat;
}
