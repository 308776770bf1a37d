// Stand-in for the Unity engine's runtime statics (Time, Debug, Application, RenderSettings),
// WaitForSeconds and the inspector attributes the scripts carry.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// False: this is a player, not the editor.
        /// </summary>
        public static bool isEditor
        {
            get { return false; }
        }
    }

    public static class RenderSettings
    {
        public static Color ambientSkyColor;
        public static Color ambientEquatorColor;
        public static Color ambientGroundColor;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute
    {
    }

    public abstract class PropertyAttribute : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : System.Attribute
    {
        /// <summary>
        /// The type given is ignored here, whereas Unity also adds the required component when a
        /// script carrying this attribute is added.
        /// </summary>
        public RequireComponent(System.Type requiredComponent)
        {
        }
    }
}
