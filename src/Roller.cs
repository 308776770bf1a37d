using System.Collections;
using UnityEngine;

/// <summary>
/// Rotates between open and closed rotations with iTween; state is tracked in isOpen.
/// </summary>
public class Roller : MonoBehaviour {
	[Header ("Rolller Settings")]
	public SafeMode TypeOfSafe;
	[Header ("Jammed Barricades")]
	public HDK_DoorBarricade[] Barricades;
	public int barricadesValue;
	//rotations
	[Header ("Position Settings")]
	[SerializeField]
	private Vector3 openRotation;
	[Header ("Position Settings")]
	[SerializeField]
	private Vector3 closedRotation;
	[SerializeField]
	private float animationTime;
	[SerializeField]
	private bool isOpen;
	private Hashtable iTweenArgs;
	//sound
	[Header ("Sounds")]
	private AudioSource aSource;
	public AudioClip Open;
	public AudioClip Close;
	public AudioClip Unlocked;
	public bool performing;
	public GameObject Handle;
	public bool RullerEnabler;
	//setup everything when the game starts
	void Start () {
		// The handle starts hidden and is not shown again here.
		Handle.SetActive(false);
		RullerEnabler = false;
		//setup the hashtable for the itween
		iTweenArgs = iTween.Hash();
		iTweenArgs.Add("rotation",openRotation);
		iTweenArgs.Add("time",animationTime);
		iTweenArgs.Add("islocal",true);
		//get the audio source
		aSource = GetComponent<AudioSource>();
		// A jammed roller with no barricades opens at once; otherwise it stays jammed until
		// barricadesValue reaches 0 and SetDooreState runs again.
		if(TypeOfSafe == SafeMode.Jammed)
		{
			barricadesValue = Barricades.Length;
			SetDooreState();
		}
		
	}
	public void SetDooreState()
	{
		if(TypeOfSafe == SafeMode.Jammed && barricadesValue ==0)
			TypeOfSafe = SafeMode.Open;
	}
	
	//function to unlock the door
	public void UnlockDoor()
	{
		//only do anything if the door is locked
		if(TypeOfSafe == SafeMode.Locked)
		{
			//change the safe type and play the unlock sound
			TypeOfSafe = SafeMode.Open;
			// UnlockDoor and PlayAudioClip use aSource directly, so they require an AudioSource on
			// this object.
			aSource.clip = Unlocked;
			aSource.Play();
		}
	}
	
	public void PlayAudioClip(AudioClip sound)
	{
		aSource.clip = sound;
		aSource.Play();
		
	}
	
	//function to open and close the door
	public void PerformAction()
	{
		//play the cooresponding sound
		if(aSource)
		{
			if(isOpen)
			{
				aSource.clip = Close;
				aSource.Play();
			} else {
				aSource.clip = Open;
				aSource.Play();
			}
		}
		
		if(isOpen)
		{
			// Set on the first close and never cleared here.
			RullerEnabler = true;
			//change the rotiation to close the door	
			iTweenArgs["rotation"] = closedRotation;
		}
		else
		{
            //change the rotiation to open the door
			iTweenArgs["rotation"] = openRotation;
		}
		
		//open and close the door
		isOpen = !isOpen;
		// The tween is local, so the rotations are relative to the parent.
		iTween.RotateTo(gameObject,iTweenArgs);
		
		//prevent more than one action from happening at once
		performing = true;
		// PerformAction never checks performing itself; it only reports that a tween is running
		// for animationTime seconds.
		StartCoroutine(resetPerforming());
	}
	
	//coroutine to delay only one action runnning at a time
	IEnumerator resetPerforming()
	{
		yield return new WaitForSeconds(animationTime);
		if(RullerEnabler){
			
		}
		performing = false;
	}
}
