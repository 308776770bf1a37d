// Stand-in for the bought rope package: the rope's current extension, and its shared on-screen GUI.
// Drawing the GUI is the renderer's work and is not rebuilt; GlobalGUI only counts its calls.
using UnityEngine;

public class UltimateRope : MonoBehaviour
{
    public float m_fCurrentExtension;
}

public static class LogicGlobal
{
    public static int GlobalGUICalls;

    public static void GlobalGUI()
    {
        GlobalGUICalls++;
    }
}
