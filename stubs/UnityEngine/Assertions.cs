// Stand-in for the Unity engine's UnityEngine.Assertions namespace, which Drag.cs names but does not
// use: one empty type lets the using directive resolve.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
