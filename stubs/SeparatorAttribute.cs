// Stand-in for the inspector package's Separator attribute: a heading in the inspector, nothing more.
using UnityEngine;

public class SeparatorAttribute : PropertyAttribute
{
    public SeparatorAttribute(string title)
    {
    }
}
