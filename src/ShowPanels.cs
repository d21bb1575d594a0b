/*
 * Handles in-game pause, resume, restart and navigation. Pausing freezes time and shows the pause
 * panel, while resume undoes both. Banner visibility follows these steps through the ad manager.
 */
using UnityEngine;

public class ShowPanels : MonoBehaviour {
    public GameObject pausePanel;
    public GameObject comletePanel;
    public GameObject pauseBtn;

    void Start () {

        // timeScale is global and survives scene loads, so it is reset here after a restart or
        // return from pause.
        Time.timeScale = 1;
    }
	void Update () {
		
	}
    public void puuse()
    {
		// At 0, deltaTime-based motion and scaled waits stop, but UI buttons still work, so resume
		// can be clicked.
		Time.timeScale = 0;
		pauseBtn.SetActive(false);
		pausePanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Show_Banner();
            Integration_Manager.Instance.CB_First();
        }
	}
    public void resume()
    {
		Time.timeScale = 1;
		pauseBtn.SetActive(true);
		pausePanel.SetActive(false);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Hide_Banner();
        }
	}
    public void restart()
    {
		// Reloads the current scene by index. The timeScale of 0 set by puuse is cleared again by
		// Start.
		Application.LoadLevel(Application.loadedLevel);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Hide_Banner();
        }
    }
    public void home()
    {
		// home leaves timeScale unchanged, so the main menu's Start has to reset it.
		Application.LoadLevel("mainMenu");
    }
    public void next()
    {
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Show_Banner();        
        }
		Application.LoadLevel("Mission");
    }
}
