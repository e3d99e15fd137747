/*
 * Shows and hides a group of transforms by alpha. finishCreation with isNew collects each entry's
 * renderer and any tk2d text, packing the texts to the front with their alphas. On first enabling
 * it restores each renderer's stored alpha, then each text's. The Alpha methods share a static
 * loop counter i. myR and myAlpha must have at least myTCounter entries.
 */
using UnityEngine;


public partial class DialogBoxItem {

    public Transform parentT;
    public Transform[] myT;
    public int myTCounter;
    public Renderer[] myR;
    public float[] myAlpha;
    public tk2dTextMesh[] tkText;
    public Renderer[] tkTextR;
    public float[] tkTextAlpha;
    public int tkTextCounter;
    public bool isEnabled;

    private static int i;

    public void finishCreation(bool isNew = false)
    {
        if(isNew == true){
            tkText = new tk2dTextMesh[myTCounter];
            tkTextR = new Renderer[myTCounter];
            tkTextAlpha = new float[myTCounter];
            // tkTextCounter is not reset, so a second isNew call continues packing from its
            // previous count.
            for(i=0;i<myTCounter;i++){
            
                tkTextR[i] = myT[i].GetComponent<Renderer>();
                tkText[i] = myT[i].GetComponent<tk2dTextMesh>();
                if(tkText[i] != null){
                    // Texts and their alphas pack in the order the texts are found.
                    tkText[tkTextCounter] = tkText[i];
                    tkTextAlpha[tkTextCounter++] 
                        = tkText[i].color[3];
                }
            }
        }
        

        // Restoring happens only on the first enable, since isEnabled is never set back to false
        // here.
        if (isEnabled == false) {
            isEnabled = true;
            Activate_Alpha();
            // to deal with the TK text
            
            for (i = 0; i < tkTextCounter; i++) {
                tkText[i].color = new Color(
                    tkText[i].color[0],
                    tkText[i].color[1],
                    tkText[i].color[2],
                    tkTextAlpha[i]);
                tkText[i].Commit();
            }
        }


        
    }

    public void Activate_Alpha() {
        for (i = 0; i < myTCounter; i++) {
            myT[i].gameObject.SetActiveRecursively(true);
            myR[i].material.color = new Color(
                myR[i].material.color[0], 
                myR[i].material.color[1],
                myR[i].material.color[2], 
                myAlpha[i]);
            Debug.Log("1111:"+myR[i].material.color.a);
        }
        
    }

    public void DeActivate_Alpha() {
        for (i = 0; i < myTCounter; i++) {
            myT[i].gameObject.SetActiveRecursively(false);
            // Deactivated entries get alpha -0.1, while Destroy_Alpha sets 0 and leaves them
            // active.
            myR[i].material.color = new Color(
                myR[i].material.color[0],
                myR[i].material.color[1],
                myR[i].material.color[2],
                -0.1f);
            
        }
    }

    public void Destroy_Alpha() {
        
        for (i = 0; i < myTCounter; i++) {
            myR[i].material.color = new Color(
                myR[i].material.color[0],
                myR[i].material.color[1],
                myR[i].material.color[2],
                0f);
        }
    }

    /// <summary>
    /// Enable and Disable only set tmpWindowIsNow.
    /// </summary>
    public void Enable() {
        tmpWindowIsNow = WindowIs.dbbProduct;
    }

    public void Disable() {
        tmpWindowIsNow = WindowIs.world;
    }

    public void Destroy() {

    }
}
