/*
 * After a half-second delay, this loops a fixed sequence of Flap and Glide clips forever,
 * cross-fading into each one and waiting its full clip length before the next.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EagleLoop1 : MonoBehaviour {

	public IEnumerator Start () {
		// Because Start is a coroutine, Unity waits here before the loop begins, which offsets
		// this cycle's start by 0.5 s.
		yield return new WaitForSeconds(0.5f);
		StartCoroutine_Auto(aniLoop());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		// Each step waits the length of the clip it just faded into, so steps run back to back
		// with no overlap beyond the default fade.
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		// One cycle holds 9 Flap and 4 Glide steps; with a 1 s Flap and a 2 s Glide it lasts 9 + 8
		// = 17 s.
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
			
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		// Consecutive Flap steps play that clip back to back, which stretches the flapping
		// stretches.
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		}
	}

}
