/*
 * On Awake, spawns the start and finish markers at their configured positions and Y rotations and
 * publishes the player's spawn position and rotation to static fields. For race types 0, 2 and 3
 * it also spawns two AI opponents from each ticked class pool and names them AI_1 and AI_2, the
 * names RACE_CHECKPOINT matches. RACE_TYPE is the value last written by RACE_PREFAB.INFO.
 */
using UnityEngine;

public partial class RACE_DATA : MonoBehaviour
{
    public GameObject START_OBJ;

    public GameObject FINISH_OBJ;

    /// <summary>
    /// Each AI picks one random prefab from the ticked class's array. Random.Range(0, 0) returns 0,
    /// so an empty array for a ticked class throws an index error.
    /// </summary>
    public GameObject[] AI_CLASSD;
    public GameObject[] AI_CLASSC;
    public GameObject[] AI_CLASSB;
    public GameObject[] AI_CLASSA;

    /// <summary>
    /// These flags are not exclusive. Ticking two classes spawns four cars, two of them named AI_1
    /// and two named AI_2.
    /// </summary>
    [Header("ВЫБОР КЛАССА ДЛЯ ГОНОК")]
    public bool AI_CLASS_D;
    public bool AI_CLASS_C;
    public bool AI_CLASS_B;
    public bool AI_CLASS_A;
    int AI_RND_CAR;

    public float START_POINT_ROTATION_;
    public float FINISH_POINT_ROTATION_;
    public float CAR_ROTAION_;
    public float CAR_AI_ROTAION1_;
    public float CAR_AI_ROTAION2_;

    /// <summary>
    /// Static copy of CAR_ROTAION_ so code in other objects can read it.
    /// </summary>
    public static float CAR_ROTATION;

    void Awake() 
    {
        GameObject START_POINT = Object.Instantiate(START_OBJ, START_POINT_POSTION_, transform.rotation);
        // The rotation passed to Instantiate is overwritten at once with a pure Y rotation.
        START_POINT.transform.rotation = Quaternion.Euler(0, START_POINT_ROTATION_, 0);

        GameObject FINISH_POINT = Object.Instantiate(FINISH_OBJ, FINISH_POINT_POSTION_, transform.rotation);
        FINISH_POINT.transform.rotation = Quaternion.Euler(0, FINISH_POINT_ROTATION_, 0);

        CAR_POSITION = CAR_POSITION_;

        CAR_ROTATION = CAR_ROTAION_;

        // Covers RACE_PREFAB's Racing (0), Checkpoint (2) and Speed (3). Classic (1) runs without
        // opponents.
        if(RACE_PREFAB.RACE_TYPE == 0 || RACE_PREFAB.RACE_TYPE == 2 || RACE_PREFAB.RACE_TYPE == 3)
        {
            if (AI_CLASS_D == true)
            {
                // Each opponent rolls its own index, so both may be the same prefab.
                GameObject CAR_AI1 = Object.Instantiate(AI_CLASSD[Random.Range(0, AI_CLASSD.Length)], CAR_AI_POSITION1_, transform.rotation);
                CAR_AI1.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION1_, 0);
                CAR_AI1.gameObject.name = "AI_1";
                GameObject CAR_AI2 = Object.Instantiate(AI_CLASSD[Random.Range(0, AI_CLASSD.Length)], CAR_AI_POSITION2_, transform.rotation);
                CAR_AI2.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION2_, 0);
                CAR_AI2.gameObject.name = "AI_2";
            }
            if (AI_CLASS_C == true)
            {
                GameObject CAR_AI1 = Object.Instantiate(AI_CLASSC[Random.Range(0, AI_CLASSC.Length)], CAR_AI_POSITION1_, transform.rotation);
                CAR_AI1.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION1_, 0);
                CAR_AI1.gameObject.name = "AI_1";
                GameObject CAR_AI2 = Object.Instantiate(AI_CLASSC[Random.Range(0, AI_CLASSC.Length)], CAR_AI_POSITION2_, transform.rotation);
                CAR_AI2.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION2_, 0);
                CAR_AI2.gameObject.name = "AI_2";
            }
            if (AI_CLASS_B == true)
            {
                GameObject CAR_AI1 = Object.Instantiate(AI_CLASSB[Random.Range(0, AI_CLASSB.Length)], CAR_AI_POSITION1_, transform.rotation);
                CAR_AI1.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION1_, 0);
                CAR_AI1.gameObject.name = "AI_1";
                GameObject CAR_AI2 = Object.Instantiate(AI_CLASSB[Random.Range(0, AI_CLASSB.Length)], CAR_AI_POSITION2_, transform.rotation);
                CAR_AI2.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION2_, 0);
                CAR_AI2.gameObject.name = "AI_2";
            }
            if (AI_CLASS_A == true)
            {
                GameObject CAR_AI1 = Object.Instantiate(AI_CLASSA[Random.Range(0, AI_CLASSA.Length)], CAR_AI_POSITION1_, transform.rotation);
                CAR_AI1.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION1_, 0);
                CAR_AI1.gameObject.name = "AI_1";
                GameObject CAR_AI2 = Object.Instantiate(AI_CLASSA[Random.Range(0, AI_CLASSA.Length)], CAR_AI_POSITION2_, transform.rotation);
                CAR_AI2.transform.rotation = Quaternion.Euler(0, CAR_AI_ROTAION2_, 0);
                CAR_AI2.gameObject.name = "AI_2";
            }
        }
    }
}
