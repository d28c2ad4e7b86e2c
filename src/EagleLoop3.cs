/*
 * After a 1.5 s delay, this loops a long scripted order of Glide and Flap clips forever,
 * cross-fading into each and waiting its clip length, with one 0.2 s pause per cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EagleLoop3 : MonoBehaviour {

	public IEnumerator Start () {
		// Because Start is a coroutine, the loop begins 1.5 s after the object starts.
		yield return new WaitForSeconds(1.5f);
		StartCoroutine_Auto(aniLoop());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		// One cycle holds 10 Flap and 7 Glide steps plus the 0.2 s pause; with a 1 s Flap and a 2
		// s Glide it lasts 10 + 14 + 0.2 = 24.2 s.
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		// This pause starts no new cross-fade, so it only lengthens the gap before the next Glide.
		yield return new WaitForSeconds(0.2f);

		// From here Glide and Flap alternate more often than in the opening run of three Flaps.
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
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
		
		animation.CrossFade ("Glide");
		yield return new WaitForSeconds(animation["Glide"].length);
		
		animation.CrossFade ("Flap");
		yield return new WaitForSeconds(animation["Flap"].length);
		
		}
	}

}
