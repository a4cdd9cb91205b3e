/*
 * On click, deletes every PlayerPrefs key, with no confirmation and no log.
 */
using UnityEngine;

public class gButtonClearSaveDataScript : MonoBehaviour
{

    void OnClick()
    {
        PlayerPrefs.DeleteAll();
    }
}
