/*
 * A debug aid. On every GUI event it draws the screen width and height on screen, and when
 * PrintTextures is called it logs each loaded texture sorted by area.
 */
using UnityEngine;

public class Boot_Prefab_PrintTexture : MonoBehaviour {
    /// <summary>
    /// Static, so the count is shared by every instance of the component.
    /// </summary>
    public static int NUM_PRINT = 0;
    
    void OnGUI() {
        
        GUILayout.Space(30);

        GUILayout.Label("Screen.width: " + Screen.width);
        GUILayout.Label("Screen.height: " + Screen.height);
    }
    
    /// <summary>
    /// Logs the loaded textures, largest first, with their sizes; NUM_PRINT counts the listings.
    /// </summary>
    public void PrintTextures() {
        Object[] textures = Resources.FindObjectsOfTypeAll(typeof(Texture));
        TextureInfo[] infos = new TextureInfo[textures.Length];
        for (int i = 0; i < textures.Length; i++) {
            Texture texture = (Texture)textures[i];
            // TextureInfo is a struct, so each infos[i] already exists as a value and its fields
            // are written in place.
            infos[i].width = texture.width;
            infos[i].height = texture.height;
            infos[i].name = texture.name;
        }
        // The comparer takes b before a, which reverses the order: 1024x1024 (1048576) sorts ahead
        // of 512x512 (262144).
        System.Array.Sort(infos, (a, b) => (b.width * b.height).CompareTo(a.width * a.height));
        NUM_PRINT++;
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Textures #" + NUM_PRINT + ": " + infos.Length);
        foreach (TextureInfo info in infos)
            sb.Append("\n").Append(info.name).Append(" ").Append(info.width).Append("x").Append(info.height);
        Debug.Log(sb.ToString());
    }
    

    public struct TextureInfo
    {
        public int width;
        public int height;
        public string name;
    }
    
}
