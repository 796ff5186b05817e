/*
 * Counts each racer once per checkpoint: a layer-9 collider counts as the player, and objects
 * named AI_1 and AI_2 count as the opponents spawned by RACE_DATA. Each first entry increments
 * that racer's RACING_MANAGMENT counter and raises UPD_POS.
 */
using UnityEngine;

public class RACE_CHECKPOINT : MonoBehaviour {

    /// <summary>
    /// One-shot flags, so re-entering the trigger or a car with several colliders cannot count
    /// twice.
    /// </summary>
    bool enter_player;
    bool enter_ai1;
    bool enter_ai2;

	void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.layer == 9  && enter_player == false)
        {
            RACING_MANAGMENT.RACING_POS_CHECKPOINT_PLAYER += 1;
            RACING_MANAGMENT.UPD_POS = true;
            enter_player = true;
        }

        if (car2.gameObject.name == "AI_1" && enter_ai1 == false)
        {
            RACING_MANAGMENT.RACING_POS_CHECKPOINT_AI1 += 1;
            RACING_MANAGMENT.UPD_POS = true;
            enter_ai1 = true;
        }

        if (car2.gameObject.name == "AI_2" && enter_ai2 == false)
        {
            RACING_MANAGMENT.RACING_POS_CHECKPOINT_AI2 += 1;
            RACING_MANAGMENT.UPD_POS = true;
            enter_ai2 = true;
        }
    }
}
