using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The other half of ScrollMenuOptionStage: the time left on a stage with a time limit.
/// </summary>
public partial class ScrollMenuOptionStage
{
    /// <summary>
    /// Shows the time left, counting it down each second; a stage without a time limit shows none.
    /// </summary>
    IEnumerator UpdateGUI()
    {
        timeLeftConcaveBox_Sprite.SetActive(_timeLimitHour > TimeSpan.Zero);
        timtLimit_TC.text = "";
        while (_timeLimitHour > TimeSpan.Zero)
        {
            _timeLimitText = (int)_timeLimitHour.TotalHours + _timeLimitHour.ToString(@"\:mm\:ss");
            timtLimit_TC.text = Language.Get("TIME_LIMIT", _timeLimitText);
            yield return new WaitForSeconds(1);
            _timeLimitHour -= TimeSpan.FromSeconds(1);
        }
    }
}
