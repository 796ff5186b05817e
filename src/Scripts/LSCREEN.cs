/*
 * Shows a random loading image; Range excludes 38, so IMAGE needs at least 38 sprites.
 */
using UnityEngine;

public class LSCREEN : MonoBehaviour 
{
public Sprite[] IMAGE;
private int RND;
	void Start ()
    {
RND = Random.Range(0,38); 
gameObject.GetComponent<UnityEngine.UI.Image>().sprite = IMAGE[RND];
	}
}
