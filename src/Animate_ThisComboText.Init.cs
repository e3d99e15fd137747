using UnityEngine;

/// <summary>
/// The other half of Animate_ThisComboText: the battle it counts the combos of, its text, the side
/// of the origin seen last, and Init, which starts its spring on the per-frame hub.
/// </summary>
public partial class Animate_ThisComboText {
    public bool oldIsLargerThanOrigin;
    public tk2dTextMesh tkText;

    static GamePlay gamePlay {
        get { return SkillInstance.lab as GamePlay; }
    }

    public void Init() {
        myT = transform;
        tkText = GetComponentInChildren<tk2dTextMesh>();
        numOfTimePassOrigin = 0;
        updateFunction = UpdateScaleWithCheck;
        UpdateControl.myEvent += updateFunction;
    }
}
