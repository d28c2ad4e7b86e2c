/*
 * Each key press steps currentIndex through waters, wrapping from the last back to the first, and
 * leaves only that object active.
 */
using UnityEngine;

[System.Serializable]
public class ChangeWater : MonoBehaviour {

	public GameObject[] waters;
    int currentIndex = 0;

	public void Update () {
		if (Input.anyKeyDown) {
            if (currentIndex < waters.Length -1) {
                currentIndex++;   
            }else {
                currentIndex = 0;   
            }
            // Deactivating every object first ensures only one stays on.
            foreach(GameObject water in waters) {
                water.SetActiveRecursively(false);   
            }
            waters[currentIndex].SetActiveRecursively(true);   
        }
	}

}
