/*
 * Drives the main menu: it resets time scale and shows a banner on start, loads "Mission", swaps
 * between the menu and exit-confirm panels, quits the app, and opens store pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
    public GameObject mainMenuPanel;
    public GameObject exitPanel;



    void Start () {
        // This undoes a timeScale of 0 carried over from a paused scene.
        Time.timeScale = 1;
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Show_Banner();        
        }
    }
	void Update () {
	}
    public void next()
    {
        SceneManager.LoadScene("Mission");
    }
    /// <summary>
    /// Quit has no effect in the Editor.
    /// </summary>
    public void yes()
    {
		Application.Quit ();
    }
    public void no()
    {
        mainMenuPanel.SetActive(true);
        exitPanel.SetActive(false);
    }
    /// <summary>
    /// exit and no toggle the same two panels in opposite directions, so only one shows at a time.
    /// </summary>
    public void exit()
    {
        mainMenuPanel.SetActive(false);
        exitPanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.CB_First();        
        }
    }
    public void moregames(){
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void rate()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.alien.zombie.survival.shoot.war");
    }
}
