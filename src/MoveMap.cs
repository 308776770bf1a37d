using UnityEngine;

/// <summary>
/// On the big map's plane; Map enables it only while the big map is open.
/// </summary>
public class MoveMap : MonoBehaviour
{
}
