using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Landing screen component.
/// </summary>
public class CompanyLanding : MonoBehaviour
{
    /// The company logo stays up a moment, then the landing follows.
    void Start()
    {
        Core.DelayAction(1f, () => SceneManager.LoadScene("Landing"));
    }
}
