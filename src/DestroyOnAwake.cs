/*
 * Destroys its own game object the first time OnPreRender runs, which Unity calls only for scripts
 * on a Camera.
 */
using UnityEngine;

public class DestroyOnAwake : MonoBehaviour
{
    void OnPreRender()
    {
        Destroy(gameObject);
    }
}
