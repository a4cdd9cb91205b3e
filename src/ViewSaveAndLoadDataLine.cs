/*
 * Shows up to 16 recent save or load lines in this object's GUIText, each prefixed with its mode
 * label, and clears each one 60 seconds after it appeared.
 */
using UnityEngine;
using System.Collections;

public class ViewSaveAndLoadDataLine : MonoBehaviour {

	// Use this for initialization

	void Start () {
		for (int i = 0; i < LoadData.Length; i++)
		{
			LoadData[i] = string.Empty;
		}
	}
	
	// ログを一定時間消す
	int loadCurrentNumber;
	string[] LoadData = new string[16];
	public void StartViewLine(string LineData, bool saveMode)
	{
		// Pipe characters in the incoming line become line breaks.
		string result = LineData.Replace("|", "\n");
		if (saveMode)
		{
			StartCoroutine(LogSave(result, "-SAVE-\n"));
		}
		else
		{
			StartCoroutine(LogSave(result, "-LOAD-\n"));
		}
	}



	IEnumerator LogSave(string Line, string modeL)
	{
		// Slots are used in turn, wrapping from 15 back to 0. Each slot is cleared by the
		// coroutine that wrote it, 60 seconds later, whatever the slot holds at that time.
		int myNumber = loadCurrentNumber;
		loadCurrentNumber += 1;
		if (loadCurrentNumber >= LoadData.Length)
		{
			loadCurrentNumber = 0;
		}

		LoadData[myNumber] = modeL + Line + "\n";
		this.guiText.text = string.Join(string.Empty, LoadData);
		
		yield return new WaitForSeconds(60f);

		LoadData[myNumber] = string.Empty;
		this.guiText.text = string.Join(string.Empty, LoadData);
	}
}
