/*
 * Registers itself as the static instance in Awake and opens the landing start view in Start.
 */
using UnityEngine;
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
        ViewController.SwitchView(ViewIndex.LANDING_START);
    }

    void Update()
    {
    }
}
