// Replacement for Unity's Standard Assets cross-platform input (not to be had here): reads the engine's
// input axes.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name)
        {
            return UnityEngine.Input.GetAxis(name);
        }
    }
}
