/*
 * Holds three preset font paths, ending in zh, cn and ko, along with a Start hook.
 */
using UnityEngine;

public class PresetFont : MonoBehaviour
{
    const string PATH_ZH = "PresetFont/preset_zh";
    const string PATH_CN = "PresetFont/preset_cn";
    const string PATH_KO = "PresetFont/preset_ko";

    public void Start()
    {
    }
}
