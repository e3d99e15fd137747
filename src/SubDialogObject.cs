/*
 * Lays out dialog items with static cursors shared by every dialog. currentLength is the running y
 * offset, widestX the widest start x seen, and childT the placed items. AddGO aligns an item
 * through DBB, records the previous offset for AddGOToLeft and steps down by DBB.bgHeight.
 * AddBackground places a prefab at the current offset, and AddYSpace moves the cursor.
 */
using UnityEngine;
using System.Collections.Generic;

public class SubDialogObject {
    
    // to store the y offset ready to add to the dialog box
    private static float currentLength;
    private static float lastStartX;
    private static List<Transform> childT = new List<Transform>();
    private static float widestX;

    public static GameObject tmpGO;
    public static Transform tmpT;
    public static BoxCollider tmpC;

    private static float lastCurrentLength = 0;

    public static void AddBackground(Texture t) {
        tmpGO = GameObject.Instantiate((GameObject)Resources.Load("Emp_DBB/BoxBackground"));
        tmpT = tmpGO.transform;
        tmpT.parent = DialogBox.current.iconManager;

        tmpT.localScale = Vector3.one;
        tmpT.localPosition = new Vector3(0, currentLength, 0);
        tmpT.localRotation = Quaternion.identity;

        // 95.2 / 32 is a scale of about 2.975 on both axes.
        tmpT.GetComponent<tk2dBaseSprite>().scale = new Vector3(95.2f / 32, 95.2f / 32, 1);
        tmpT.GetComponent<tk2dSprite>().renderer.material.mainTexture = t;
        // The prefab and its Background child are both put on layer 8.
        tmpT.gameObject.layer = 8; // set it to layer 8
        
        tmpT.Find("Background").gameObject.layer = 8; // set it to layer 8
    }

    public static void AddGO(Transform t){
        // Saved so that AddGOToLeft can place a later item on this item's row.
        lastCurrentLength = currentLength;
        if (currentLength == 0)
        {
            currentLength = DBB.DealAlignment(t, currentLength, RightOrLeft.LeftToBottom);
            // Only the first item gets its y set here, from the aligned length.
            t.localPosition = new Vector3(t.localPosition.x, -currentLength, t.localPosition.z);
        }
        else
        {

            currentLength = DBB.DealAlignment(t, currentLength, RightOrLeft.LeftToBottomAddTwoPreviousPosition);
        }
        lastStartX = t.localPosition.x;

        t.parent = DialogBox.current.iconManager;

        if (widestX < lastStartX) widestX = lastStartX;

        childT.Add(t);
        // Each item moves the cursor down by one background height.
        currentLength -= DBB.bgHeight;
    }
    
    // add the one aligned to the left
    // yOffset is 向下的距離, 在往下時，這個值為正
    public static void AddGOToLeft(Transform t, float xOffSet = 0, float yOffset = 0)
    {
        if (currentLength == 0)
        {
            t.localPosition = new Vector3(
                0,
                -(DBB.DealAlignment(t, currentLength, RightOrLeft.LeftToBottom) - yOffset),
                -0.01f);
            childT.Add(t);
            currentLength -= DBB.bgHeight;
        }
        else
        {
            // Later left items go on the previous AddGO's row, lowered by yOffset, and are neither
            // added to childT nor moved down by the cursor. lastCurrentLength 3 with yOffset 1
            // gives y -2.
            t.localPosition = new Vector3(0, -(lastCurrentLength - yOffset), -0.01f);
        }
        lastStartX = t.localPosition.x;
        t.parent = DialogBox.current.iconManager;
        // The x offset is added after parenting, in the iconManager's space.
        t.localPosition += new Vector3(xOffSet, 0, 0);

        if (widestX < lastStartX) widestX = lastStartX;

    }
    
    public static void AddYSpace(float length) {
        currentLength += length;
    }
}
