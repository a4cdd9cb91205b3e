using UnityEngine;

public class InGameParameterArriveScript : MonoBehaviour {
	
	public GameObject ParentPanel;
	public float HorizontalMove = 0.01f;
	public float VerticalMove = 0.01f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// With defaults, a parent at (100,50) gives a local offset of (1.5,1.5).
		float CameraMovedValue = ParentPanel.transform.localPosition.x + ParentPanel.transform.localPosition.y;
		transform.localPosition = new Vector3(CameraMovedValue*HorizontalMove,CameraMovedValue*VerticalMove,0);
	}
}
