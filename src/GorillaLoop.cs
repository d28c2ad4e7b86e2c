/*
 * Loops idle, a three-part chest pound, a howl and idle again, replaying the sound at the start of
 * each cycle; a second coroutine sets volume to 1 or 0 each second from the Gorilla preference.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GorillaLoop : MonoBehaviour {

	bool objIsEnabled;
	public void Start () {
		StartCoroutine_Auto(aniLoop());
		StartCoroutine_Auto(sec());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		audio.Play();
	
		animation.CrossFade ("Idle", 0.2f);
		
		// Waiting one second less than the Idle length starts the chest pound before Idle ends.
		yield return new WaitForSeconds(animation["Idle"].length-1);
		
		animation.CrossFade ("Pounds his own chest_Start", 0.2f);
		
		// Each later wait stops 0.2 s short, matching the 0.2 s fade so the next clip blends in as
		// this one finishes; a 2 s Howl, for example, waits 1.8 s.
		yield return new WaitForSeconds(animation["Pounds his own chest_Start"].length-0.2f);
		animation.CrossFade ("Pounds his own chest_Loop", 0.2f);
		
		yield return new WaitForSeconds(animation["Pounds his own chest_Loop"].length-0.2f);
		
		animation.CrossFade ("Pounds his own chest_End", 0.2f);
		
		yield return new WaitForSeconds(animation["Pounds his own chest_End"].length-0.2f);
		
		animation.CrossFade ("Howl", 0.2f);
		yield return new WaitForSeconds(animation["Howl"].length-0.2f);
		
		animation.CrossFade ("Idle", 0.2f);		
		yield return new WaitForSeconds(animation["Idle"].length-0.2f);
		
		}
	}
	
	/// <summary>
	/// Polling each second lets a change to the stored preference take effect within about a
	/// second.
	/// </summary>
	public IEnumerator sec () {
	while(true){
	
	if(PlayerPrefs.GetInt ("Gorilla") == 1 )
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
