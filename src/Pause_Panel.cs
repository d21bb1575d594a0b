/*
 * Calls Unity_First on the ad manager each time this panel is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pause_Panel : MonoBehaviour
{
     void Start ()
	{
		
	}
     void Update () 
	{
		
	}
    void OnEnable()
    {
        // Instance is not null-checked here, so the manager must exist.
        Integration_Manager.Instance.Unity_First();
    }
}
