/*
 * Scrolls the renderer's main texture sideways, one texture width per second of frame time.
 */
using UnityEngine;

public class line : MonoBehaviour {

	private float offset;
	void LateUpdate () {
		offset += Time.deltaTime;
		gameObject.GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2 (offset, 0);
	}

}
