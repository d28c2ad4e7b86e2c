/*
 * Alternates Eat and Howl forever with 0.2 s cross-fades, cutting each wait one second short of
 * its clip so the next fade starts before the current clip ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TigerALoop : MonoBehaviour {

	public void Start () {
		StartCoroutine_Auto(aniLoop());
	}
	
	public void Update () {
	}
	
	public IEnumerator aniLoop () {
	while(true){
		animation.CrossFade ("Eat",0.2f);
		yield return new WaitForSeconds(animation["Eat"].length-1);
		
		animation.CrossFade ("Howl",0.2f);
		yield return new WaitForSeconds(animation["Howl"].length-1);
		}
	}

}
