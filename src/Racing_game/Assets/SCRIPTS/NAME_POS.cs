/*
 * Turns this object each frame so it faces away from the main camera.
 */
using UnityEngine;

public class NAME_POS : MonoBehaviour {

	void Update () 
	{
        transform.rotation = Quaternion.LookRotation(transform.position - Camera.main.transform.position, Vector3.up);
    }
}
