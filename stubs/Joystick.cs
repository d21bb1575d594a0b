// Stand-in for the on-screen joystick of the engine's standard assets: newPos is the thumb's offset
// from rest, which touch would set; here the host sets it.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick : MonoBehaviour
    {
        public static Joystick Instance;
        public Vector3 newPos;

        void OnEnable()
        {
            Instance = this;
        }
    }
}
