/*
 * On click, deletes every PlayerPrefs key and logs a console line.
 */
using UnityEngine;

public class gButtonClearAllPlayerPrefDataScript : MonoBehaviour
{

    void OnClick()
    {
        PlayerPrefs.DeleteAll();
        print("DeleteAll PlayerPrefs!!!");
    }
}
