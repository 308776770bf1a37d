/*
 * Component whose only method is an empty Update, adding no behaviour.
 */
using UnityEngine;

public class csAnimationPlay : MonoBehaviour
{
	void Update()
	{
	}
}
