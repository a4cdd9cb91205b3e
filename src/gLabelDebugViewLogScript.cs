/*
 * Sets the text of the UILabel on this object to the string passed to text.
 */
using UnityEngine;

public class gLabelDebugViewLogScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void text( string txt_line ) {
		
		gameObject.GetComponent<UILabel>().text = txt_line;
	
	}
	
}
