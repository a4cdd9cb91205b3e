using UnityEngine;

public class gButtonDeadSurvivalGetItemsScript : MonoBehaviour
{
    public int GoldValue = 100;
    public GameObject MyParentPanel;
    public GameObject RootMenuPanel;

    private GamePreferenceScript GP_Script;


	void Start ()
    {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	

    /// <summary>
    /// Charges GoldValue only if the balance covers it; an equal balance is enough. With too little
    /// money it returns silently, with no message and no panel change.
    /// </summary>
    void OnClick()
    {
        if (GoldValue > GP_Script.Z_Money)
        {
            return;
        }
        
        GP_Script.Z_Money -= GoldValue;
        // The stage ends as the pause menu's quit ends it, which keeps the run's gains and saves.
        GP_Script.clearStage();

        // This panel and the in-game panel are hidden by moving them far below the view. The root
        // menu is brought to the origin before ShowMisson runs.
        MyParentPanel.transform.localPosition = new Vector3(0.0f, -2000.0f, 0.0f);
        GameObject.Find("Panel-99-Game").transform.localPosition = new Vector3(0.0f, -2000.0f, 0.0f);

        RootMenuPanel.transform.localPosition = Vector3.zero;
        RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
    }
}
