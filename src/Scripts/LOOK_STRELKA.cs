/*
 * Turns an arrow toward the current target in STRELKA_MANAGMENT.DATA_, chosen by the shared static
 * index POS, which Start resets to 0. It rotates only about the vertical and only while the main
 * camera is more than 10 units from that target. Once POS passes the end of the array, the
 * component disables itself.
 */
using UnityEngine;

public partial class LOOK_STRELKA : MonoBehaviour
{
	public float turnSpeed = 5f;
	private float distance;
	private float color_r;
	private float color_g;
	private float color_b;
public Material MAT;
	public static int POS;
	private float distance_;
	void Start()
    {
POS = 0;
color_r = 1;
color_g = 1;
color_b = 1;
MAT.SetColor("_Color",new Color(0,color_g,0,1));
	}
	void LateUpdate()
	{
		
		if(POS < STRELKA_MANAGMENT.DATA_.Length)
		{
		
		posCam =  transform.position - STRELKA_MANAGMENT.DATA_[POS].transform.position;
		}
		else
		{
		this.enabled = false;
		return;
		}
		
		posCam.y = 0;
		lastPos = Quaternion.LookRotation(-posCam);
		
		// The distance is refreshed every 50th frame, so between refreshes the last measured value
		// decides whether the arrow turns.
		if(Time.frameCount % 50 ==0)
		{
		distance_ = Vector3.Distance(Camera.main.transform.position, STRELKA_MANAGMENT.DATA_[POS].transform.position);
		}
		
		
if (distance_ > 10) {transform.rotation = Quaternion.Slerp(transform.rotation, lastPos, Time.deltaTime * turnSpeed);
			Debug.DrawLine(transform.position, STRELKA_MANAGMENT.DATA_[POS].transform.position, Color.red);
}


	}
}
