/*
 * Spawns MakePrefeb as a child at start. When DeadTime is positive, it schedules that copy's
 * destruction after DeadTime seconds and spawns a replacement once it is gone, so the effect
 * repeats.
 */
using UnityEngine;

public class csPrefebMake : MonoBehaviour {

   public Transform MakePrefeb;
   Transform _MakePrefeb;

   public float DeadTime;
   
	void Start () {
   _MakePrefeb = Instantiate(MakePrefeb,this.transform.position, Quaternion.identity);
   _MakePrefeb.transform.parent = this.transform;
	}

   
	void Update () {
      
      if (DeadTime <= 0)
         return;
		// A destroyed Transform converts to false, which sends the next frame into the respawn
		// branch.
		if(_MakePrefeb == true)
      {
            Destroy(_MakePrefeb.gameObject, DeadTime);
      }
       else if(_MakePrefeb == false)
      {
         _MakePrefeb = Instantiate(MakePrefeb, this.transform.position, Quaternion.identity);
         _MakePrefeb.transform.parent = this.transform;
      }
      
	}
}
