/*
 * Empty MonoBehaviour; its Start and Update hooks do nothing.
 */
using UnityEngine;

public class POS_MINIMAP : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
       
    }
}
