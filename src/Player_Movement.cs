using UnityEngine;

public class Player_Movement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Horizontal joystick offset drives sideways motion; scaling by deltaTime keeps speed
        // independent of frame rate.
        float h = UnityStandardAssets.CrossPlatformInput.Joystick.Instance.newPos.x;
		transform.Translate(Vector3.right*h*Time.deltaTime);		
    }
}
