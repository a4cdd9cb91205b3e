using UnityEngine;

public class PreloadScript : MonoBehaviour {
	bool startLoad;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Spins around Y at 10 degrees per second.
        transform.eulerAngles = new Vector3(0, Time.fixedTime * 10, 0);
		
		// The flag starts the async load only once.
		if(!startLoad)	
		{
			LoadLevel();
			startLoad = true;
		}
	}
	
	void LoadLevel()
	{
		Application.LoadLevelAsync("Main");
	}
}
