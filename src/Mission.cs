/*
 * Runs the mission screen, which opens one of three level panels. Each back method closes its
 * panel, reshows the mission panel and calls Admob_First, and backFormMissonPanel returns to scene
 * index 0.
 */
using UnityEngine;


public class Mission : MonoBehaviour {
    public GameObject SpiderLevelPAnel;
    public GameObject DoglevelPanel;
    public GameObject WolfLevelPanel;
    public GameObject missionPanel;

	void Start () {
        // Sets time to normal speed, since a pause elsewhere can leave the global time scale at 0.
        Time.timeScale = 1;
    }
	void Update () {
		
	}
    public void spider()
    {
        // Opening a level panel leaves missionPanel active, and the back methods turn it on again
        // explicitly.
        SpiderLevelPAnel.SetActive(true);
    }
    public void dog()
    {
        DoglevelPanel.SetActive(true);
    }
    public void wolf()
    {
        WolfLevelPanel.SetActive(true);
    }
    /// <summary>
    /// All three back handlers use the same order: hide the level panel, show the mission panel,
    /// then call the ad manager if one exists.
    /// </summary>
    public void backFromSpider(){
        SpiderLevelPAnel.SetActive(false);
        missionPanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
        }
    }
    public void backFromDog()
    {
        DoglevelPanel.SetActive(false);
        missionPanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
        }
    }
    public void backFromWolf()
    {
        WolfLevelPanel.SetActive(false);
        missionPanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
        }
    }
    public void backFormMissonPanel(){
        // Build index 0 is whatever scene comes first in the build settings.
        Application.LoadLevel(0);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.CB_First();        
        }
    }
}
