/*
 * Shows PNGL at start when GAME_MANAGMENT.NIGHT is set; DISABLE hides it.
 */
using UnityEngine;

public class NIGHTM : MonoBehaviour {
	
	public GameObject PNGL;

	public void DISABLE()
	{
		PNGL.SetActive(false);
	}
	
	void Start () {
		if(GAME_MANAGMENT.NIGHT)
		{
			PNGL.SetActive(true);
		}
	}
}
