/*
 * Base class for several components here, which can override its virtual Awake and call SetActive.
 */
using UnityEngine;

public class iMonoBehaviour : MonoBehaviour
{
    private Transform _cachedTransform;
    private Renderer _cachedRenderer;

    protected virtual void Awake()
    {
    }

    public void SetActive(bool isActive)
    {
    }
}
