using UnityEngine;

public class Boot_Prefab_PrintTexture : MonoBehaviour {
    /// <summary>
    /// OnGUI runs every frame, so these labels are redrawn continuously while this component is
    /// enabled.
    /// </summary>
    public static int NUM_PRINT = 0;
    
    void OnGUI() {
        
        GUILayout.Space(30);

        GUILayout.Label("Screen.width: " + Screen.width);
        GUILayout.Label("Screen.height: " + Screen.height);
    }
    
    public void PrintTextures() {
    }
    

    /// <summary>
    /// TextureInfo holds only size and name, no texture reference.
    /// </summary>
    public struct TextureInfo
    {
        public int width;
        public int height;
        public string name;
    }
    
}
