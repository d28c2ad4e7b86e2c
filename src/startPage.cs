/*
 * Shows a label in the top-left corner and, after the end of the first frame plus 0.2 s, loads
 * scene index 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class startPage : MonoBehaviour {

	public IEnumerator Start () {
           
           	
		// Waiting for the end of the frame lets the label draw once before the timed delay.
		yield return new WaitForEndOfFrame();
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel(1);
	}
	
	public void Update () {
	
		if (Input.GetMouseButtonDown(0)) { 
	
		}
	}
	
	public void OnGUI () {
		GUI.Label(new Rect(0, 0, 200, 30), " LORBEVIA AR ver 2.9");
	}

}
