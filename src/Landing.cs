using UnityEngine;
using GameDataEditor;
using GameJSON;

public class Landing : MonoBehaviour
{
    public static Landing instance;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
