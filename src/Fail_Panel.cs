/*
 * Controls the overlay panel this script sits on: OnEnable hides the pause button, fire button,
 * base and game UI and shows a banner, and OnDisable brings them back and hides the banner. On the
 * panel named "PausePanel" it also shows the saved "Sense" value on slider S, and Value_Change
 * writes the slider back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Fail_Panel : MonoBehaviour
{
	public GameObject pauseBtn;
	public GameObject basee;
	public GameObject gameui;
	public GameObject Fire_Btn;
	public Slider S;
	void Start ()
	{
		
	}
	void Update () 
	{
		
	}
	void OnEnable()
	{
		// GameObject.Find returns only active objects, so this holds the button only if it is
		// showing when the panel opens.
		Fire_Btn = GameObject.Find("Fire_Btn");
		
		if(gameObject.name == "PausePanel")
		{
			// When "Sense" has never been saved, the slider starts at 3.
			S.value = PlayerPrefs.GetFloat("Sense",3f);
		}		
		// pauseBtn has no null check, so it must be assigned in the Inspector.
		pauseBtn.SetActive(false);
		if(Fire_Btn)
		{
			Fire_Btn.SetActive(false);
		}
		if(basee)
		{
			basee.SetActive(false);
		}
		if(gameui)
		{
			gameui.SetActive(false);
		}
		
		if(Integration_Manager.Instance)
		{
			Integration_Manager.Instance.Show_Banner();
			Integration_Manager.Instance.Unity_First();
		}
	}
	void OnDisable()
	{
		pauseBtn.SetActive(true);
		if(Fire_Btn)
		{
			Fire_Btn.SetActive(true);
		}
		if(basee)
		{
			basee.SetActive(true);
		}
		if(gameui)
		{
			gameui.SetActive(true);
		}
		
		if(Integration_Manager.Instance)
		{
			Integration_Manager.Instance.Hide_Banner();
		}
	}
	public void Value_Change()
	{
  		PlayerPrefs.SetFloat("Sense",S.value);
 	}
}
