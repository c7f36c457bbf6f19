// Stand-in for the Standard Assets' cross-platform input manager: only GetAxis, handed on to the
// engine's Input.GetAxis (the host sets the axes).
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
