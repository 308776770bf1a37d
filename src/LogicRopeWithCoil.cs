/*
 * Records the rope's extension at start and draws the shared global GUI on each GUI pass.
 */
using UnityEngine;

public class LogicRopeWithCoil : MonoBehaviour {
	
	public UltimateRope Rope;
	public float RopeExtensionSpeed;
	
	private float m_fRopeExtension;
	
	public GameObject EndOfRope;
	
	// Use this for initialization
	void Start () {
	
		// With no rope assigned, the stored extension starts at zero.
		if( Rope != null)
		m_fRopeExtension = Rope.m_fCurrentExtension;
		else 
			m_fRopeExtension = 0f;
	}
	
	void OnGUI () {
		LogicGlobal.GlobalGUI();
	}
	void Update () {
	}
}
