// Stand-in for the Unity engine (UnityEngine): the host API that drives frames from a console program or tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static void Frame(float deltaTime) => Engine.Frame(deltaTime);
        public static void Reset() => Engine.Reset();
        /// The mouse (the first finger) as the device reports it for the next frames: its screen position and whether it is pressed.
        public static void SetMouse(Vector3 position, bool pressed) { Input._mouse = position; Input._button = pressed; }
        public static IReadOnlyList<GameObject> Roots =>
            Engine.objects.FindAll(g => !g.destroyed && !g.template && g.transform.parent == null);
    }
}
