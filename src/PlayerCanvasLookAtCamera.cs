using UnityEngine;
using Mirror;

public class PlayerCanvasLookAtCamera : NetworkBehaviour
{
    void Update()
    {
        // Needs a camera tagged MainCamera. Turns the label's forward axis toward the camera every
        // frame.
        transform.LookAt(Camera.main.transform);
    }
}
