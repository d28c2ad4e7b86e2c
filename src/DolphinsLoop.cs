/*
 * Replays the audio once per jump-clip length, while a second coroutine rechecks the Dolphin
 * preference each second and sets volume to 1 when it equals 1, else 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DolphinsLoop : MonoBehaviour {
	
	bool objIsEnabled;
	public void Start () {
		StartCoroutine_Auto(aniLoop());
		StartCoroutine_Auto(sec());
	}
	
	public IEnumerator aniLoop () {
	while(true){
		audio.Play();

		yield return new WaitForSeconds(animation["jump"].length);

		}
	}
	
	
	public IEnumerator sec () {
	while(true){
	
	if(PlayerPrefs.GetInt ("Dolphin") == 1 )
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
