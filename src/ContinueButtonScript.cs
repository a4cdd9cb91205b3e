/*
 * On click, plays the parent's MoveC2B animation and asks the grandparent's
 * StartPanelControlScript to show the start menu.
 */
using UnityEngine;

public class ContinueButtonScript : MonoBehaviour {
	
	void OnClick(){
  transform.parent.animation.Play("MoveC2B");
  transform.parent.parent.GetComponent<StartPanelControlScript>().ViewStartMenu();
  
 }
}
