/*
 * Resets global time scale to 1 when the scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Main_Ui_Controller : MonoBehaviour
{

    private void Start()
    {
        Time.timeScale = 1;
    }
    void Update ()
    {	
	}
}
