/*
 * After a 0.2 s delay, this loops a scripted order of Glide and Flap clips forever, cross-fading
 * into each and waiting its clip length, with two extra 0.2 s pauses per cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EagleLoop2 : MonoBehaviour {

	public IEnumerator Start () {
		// Because Start is a coroutine, the loop begins 0.2 s after the object starts.
		yield return new WaitForSeconds(0.2f);
		StartCoroutine_Auto(aniLoop());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		// This pause and the one halfway through add 0.4 s per cycle without starting a new
		// cross-fade.
		yield return new WaitForSeconds(0.2f);

		// One cycle holds 10 Flap and 4 Glide steps; with a 1 s Flap and a 2 s Glide it lasts 10 +
		// 8 + 0.4 = 18.4 s.
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		yield return new WaitForSeconds(0.2f);

		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		// The closing run of six Flap steps plays that clip back to back before the cycle repeats.
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		}
	}

}
