using UnityEngine;

public class CLookWorldForward : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Forces world-space facing every frame, cancelling any rotation inherited from a parent.
        if (transform.forward != Vector3.forward)
        {
            transform.forward = Vector3.forward;
        }
	}
}
