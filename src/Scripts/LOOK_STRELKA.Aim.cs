/*
 * Two private LOOK_STRELKA fields: a camera position and a last rotation.
 */
using UnityEngine;

public partial class LOOK_STRELKA
{
	private Vector3 posCam;
	private Quaternion lastPos;
}
