using UnityEngine;

[System.Serializable]
public class AndroidEscape : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
		if(Application.platform == RuntimePlatform.Android)
                {
		// Only scenes 0 and 1 react to the keys; any other scene ignores them.
		if(Application.loadedLevel==1){
		// GetKey is true every frame the key is held, so one press quits.
		if (Input.GetKey(KeyCode.Escape))
                        {
                            Application.Quit();
                        }else if  (Input.GetKey(KeyCode.Menu))
                        {
                            Application.Quit();
                        }else{

			}
		}else if(Application.loadedLevel==0){
		if (Input.GetKey(KeyCode.Escape))
                        {
                            Application.Quit();
                        }else if  (Input.GetKey(KeyCode.Menu))
                        {
                            Application.Quit();
                        }
		}
		}
		}
		
		/// <summary>
		/// Leaving the app, for example by switching away, quits instead of pausing, on every
		/// platform; the message that the app is not paused, sent at its start, does not.
		/// </summary>
		public void OnApplicationPause (bool pauseStatus) {
			if (pauseStatus) Application.Quit();
		}

}
