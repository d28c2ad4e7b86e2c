/*
 * Scrolls the texture vertically by a fixed 0.052 each frame, so the speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class goundRun : MonoBehaviour {

	public float offset;

	public void Start () {
	
	}
	
	public void Update () {
				renderer.material.mainTextureOffset = new Vector2(0f, offset);
				offset += 0.052f;
	}

}
