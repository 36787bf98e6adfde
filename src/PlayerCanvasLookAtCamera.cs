using UnityEngine;
using Mirror;

public class PlayerCanvasLookAtCamera : NetworkBehaviour
{
    void Update()
    {
        // Needs a camera tagged MainCamera. Turns the label's forward axis away from the camera
        // every frame, so the camera sees its front.
        transform.rotation = Quaternion.LookRotation(transform.position - Camera.main.transform.position);
    }
}
