/*
 * Shifts a tk2dTextMesh's red, green and blue by any.color on every call, then commits so the mesh
 * is rebuilt with the new colour.
 */
using UnityEngine;

public class AnimateOnce_ConstVelocityTKColor : AniOne {
    public tk2dTextMesh tk;

    public AnimateOnce_ConstVelocityTKColor() {
        updateFunction = UpdateSameColor;
    }

    public void UpdateSameColor() {
        tk.color += new Color(any.color.x, any.color.y, any.color.z, 0);
        tk.Commit();
    }
}
