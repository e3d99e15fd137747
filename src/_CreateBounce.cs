using UnityEngine;

/// <summary>
/// Spawns the bounce prefab under the UI root; a frame's step shrinks it at most a little, so the
/// scale check then ends it.
/// </summary>
public class _CreateBounce : MonoBehaviour {

    private Transform myT;
    
	public  void Init () {
		myT = GameObject.Instantiate(
            (GameObject)Resources.Load("aniPrefab/create/createBounce"),
            Vector3.zero, 
            Quaternion.identity).transform;

        // Parent first, then set local values, so the prefab sits at the root's origin at unit
        // scale.
        myT.parent = UI2DRoot.instance.transform;
        myT.localPosition = Vector3.zero;
        myT.localScale = Vector3.one;
        myT.localRotation = Quaternion.identity;
        UpdateControl.myEvent += _Update;
	}
	
	private void _Update() {
        float tmpFloat;
        // Slow frames (at or above the fixed step) multiply by 1, leaving scale unchanged; fast
        // frames multiply by 1 - fixedDeltaTime, shrinking it a little.
        if (Time.deltaTime >= Time.fixedDeltaTime)
            tmpFloat = 1;
        else
            tmpFloat = 0;
        myT.localScale *= ((1 - tmpFloat) * (1 - Time.fixedDeltaTime) + tmpFloat);
        // Once the check passes, the object is reset to unit scale and the per-frame step removes
        // itself.
        if (myT.localScale.x >= 0.095f){

            tk2dTextMesh tk = myT.GetChild(0).GetComponent<tk2dTextMesh>();

            // Text with every channel at or below 30 out of 255 counts as dark and is recoloured.
            int tmpInt = tk.color.r * 255 <= 30 &&
                tk.color.g * 255 <= 30 &&
                tk.color.b * 255 <= 30 ? 0 : -1;

            if (tmpInt == 0)
            {
                // Color takes 0..1, so 255 here lies far above white; Unity clamps it when drawn.
                tk.color = new Color(255, 255, 255);
                tk.Commit();
            }

            myT.localScale = new Vector3(1, 1, 1);
            myT.position = Vector3.zero;
            myT.localRotation = Quaternion.identity;

            UpdateControl.myEvent -= _Update;
        }
	}
}
