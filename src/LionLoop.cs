/*
 * Cycles Idle, Howl, Idle and Eat with 0.2 s cross-fades and plays the sound one second into Howl;
 * a second coroutine sets volume to 1 or 0 each second from the Lion preference.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LionLoop : MonoBehaviour {

	bool objIsEnabled;
	public void Start () {
		StartCoroutine_Auto(aniLoop());
		StartCoroutine_Auto(sec());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		animation.CrossFade ("Idle",0.2f);
		
		yield return new WaitForSeconds(animation["Idle"].length-1);
		
		animation.CrossFade ("Howl",0.2f);
		yield return new WaitForSeconds(1);

		audio.Play();
		
		// The 1 s wait before the sound plus this wait add up to the full Howl length; for a 3 s
		// Howl that is 1 + 2 = 3 s.
		yield return new WaitForSeconds(animation["Howl"].length-1);
		
		animation.CrossFade ("Idle",0.2f);
		// Both Idle and Eat also stop one second short, so the next fade begins early.
		yield return new WaitForSeconds(animation["Idle"].length-1);
		
		animation.CrossFade ("Eat",0.2f);
		yield return new WaitForSeconds(animation["Eat"].length-1);
		
		}
	}
	
	public IEnumerator sec () {
	while(true){
	
	if(PlayerPrefs.GetInt ("Lion") == 1 )
	{
		objIsEnabled = true;
		audio.volume = 1;

	}
	else
	{
		objIsEnabled = false;
		audio.volume = 0  ;
	}
	yield return new WaitForSeconds(1);
	}
	}

}
