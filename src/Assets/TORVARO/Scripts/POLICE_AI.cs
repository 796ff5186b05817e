/*
 * Wakes a parked police car when the player hits it or when a layer-9 collider enters its trigger,
 * and then drives the chase until the car shuts down or is destroyed. Waking enables the RCC car
 * controller, the AI controller, the audio and the light, and sets shared static flags in
 * FX_MANAGMENT and EVENTS_MANAGMENT. Update does work only while `alert` is true. It counts down a
 * random pursuit timer, samples the distance to the camera, and raises POLICE_NEAR. When
 * GAME_MANAGMENT.CAR drops below 0.01 it stops the car, and beyond 200 units from the camera it
 * destroys the car.
 */
using UnityEngine;

public class POLICE_AI : MonoBehaviour {

    /// <summary>
    /// Cached distance to the main camera. The value 0 means it has not been measured yet, so
    /// Update samples it on the next frame.
    /// </summary>
    float distance;
    public GameObject POINT_LIGHT;
    public GameObject CHASSI;
    Transform START_POS;

    public float CHASE_SPEED;

    /// <summary>
    /// Gates all of Update. Only the collision path and the third trigger branch set it to true.
    /// </summary>
    bool alert;
    float police_timer;
    /// <summary>
    /// Makes the trigger wake this car at most once per instance.
    /// </summary>
    bool enter;

    int rnd_;
	//===========УДАР МАШИНЫ===================
    void OnCollisionEnter(Collision car)
    {
        // Skipped while a car event runs or this car is already alert, so repeated bumps neither
        // re-roll the event chance nor reset the timer.
        if (car.gameObject.tag == "Player" && EVENTS_MANAGMENT.IN_EVENT == false && alert == false)
        {
            // The integer Random.Range excludes its upper bound, so this yields 0 or 1, a 50%
            // chance of starting the police event.
            rnd_ = Random.Range(0, 2);

            if (rnd_ == 1 && EVENTS_MANAGMENT.POLICE_EVENT == false && EVENTS_MANAGMENT.IN_EVENT == false)
            {
                EVENTS_MANAGMENT.POLICE_EVENT = true;
            }
            
            alert = true;
            FX_MANAGMENT.POLICE_ALERT = true;
            POINT_LIGHT.SetActive(true);
            GetComponent<RCC_CarControllerV3>().enabled = true;
            GetComponent<RCC_AICarController>().enabled = true;
            GetComponent<AudioSource>().enabled = true;
            // Turning off isKinematic hands the body to the physics engine so it can be driven and
            // pushed.
            GetComponent<Rigidbody>().isKinematic = false;

            // Gives 30..49. Update lowers it by a third of real time, so from 30 it takes (30-1)*3
            // = 87 seconds to fall below 1, and from 49 it takes 144 seconds.
            police_timer = Random.Range(30, 50);
        }
    }
    //==========ТРИГЕР СТЕНКИ КОПУ=================
    void OnTriggerEnter(Collider car2)
    {
        // Joins a chase already raised by another police car (global POLICE_ALERT). This branch
        // does not set `alert`, so Update stays idle for this car.
        if (car2.gameObject.layer == 9 && GAME_MANAGMENT.CAR > 0 && FX_MANAGMENT.POLICE_ALERT == true && enter == false)
        {
            enter = true;
            FX_MANAGMENT.POLICE_ALERT = true;
            CHASSI.GetComponent<RCC_Chassis>().enabled = true;
            POINT_LIGHT.SetActive(true);
            GetComponent<RCC_CarControllerV3>().enabled = true;
            GetComponent<RCC_AICarController>().enabled = true;
            GetComponent<AudioSource>().enabled = true;

            // Gives 10..19, a shorter pursuit than the collision path.
            police_timer = Random.Range(10, 20);

        }
        else if (car2.gameObject.layer == 9 && GAME_MANAGMENT.CAR > 0 && EVENTS_MANAGMENT.IN_EVENT == false && alert == true && enter == false)
        {
            enter = true;
            FX_MANAGMENT.POLICE_ALERT = true;
            CHASSI.GetComponent<RCC_Chassis>().enabled = true;
            POINT_LIGHT.SetActive(true);
            GetComponent<RCC_CarControllerV3>().enabled = true;
            GetComponent<RCC_AICarController>().enabled = true;
            GetComponent<AudioSource>().enabled = true;

            police_timer = Random.Range(10, 20);
        }
        else if (car2.gameObject.layer == 9 && RCC_CarControllerV3.SPEED_ > CHASE_SPEED && GAME_MANAGMENT.CAR > 0 && EVENTS_MANAGMENT.IN_EVENT == false && alert == false && enter == false)
        {
            // Gives 0..3, so only a roll of 1 (25%) starts the police event.
            rnd_ = Random.Range(0, 4);

            if (rnd_ == 1 && EVENTS_MANAGMENT.POLICE_EVENT == false && EVENTS_MANAGMENT.IN_EVENT == false)
            {
                EVENTS_MANAGMENT.POLICE_EVENT = true;
            }

            enter = true;
            alert = true;
            FX_MANAGMENT.POLICE_ALERT = true;
            CHASSI.GetComponent<RCC_Chassis>().enabled = true;
            POINT_LIGHT.SetActive(true);
            GetComponent<RCC_CarControllerV3>().enabled = true;
            GetComponent<RCC_AICarController>().enabled = true;
            GetComponent<AudioSource>().enabled = true;

            police_timer = Random.Range(10, 20);
        }
    }
    void Start()
    {
        GetComponent<RCC_AICarController>().enabled = true;
        // CHASE_SPEED sits 8 below the AI top speed. For example, a maximumSpeed of 120 arms the
        // speed trap above 112.
        this.CHASE_SPEED = this.GetComponent<RCC_AICarController>().maximumSpeed - 8;
        GetComponent<RCC_AICarController>().enabled = false;

        // Stores a reference to the live Transform, so it follows the car instead of remembering
        // where it started.
        START_POS = transform;
    }

    void Update()
    {
        if (alert == true)
        {
            if (police_timer > 0)
            {
                // Dividing deltaTime by 3 makes one timer unit last three seconds.
                police_timer -= Time.deltaTime / 3;

                // Once the timer is below 1 but still positive, top speed is forced to 50 every
                // frame. After it passes 0 this block stops running.
                if (police_timer < 1)
                {
                    GetComponent<RCC_AICarController>().maximumSpeed = 50;
                }
            }

            // Measures every 50th frame, plus the first alert frame while distance is still 0, so
            // the value can be up to 49 frames old.
            if (Time.frameCount % 50 == 0 || distance == 0)
            {
                distance = Vector3.Distance(Camera.main.transform.position, transform.position);
            }

            if (distance < 15)
            {
                FX_MANAGMENT.POLICE_NEAR = true;
            }
            else
            {
                FX_MANAGMENT.POLICE_NEAR = false;
            }

            // Reports full achievement progress and shuts the car down. Clearing `alert` stops all
            // later Update work, but POLICE_ALERT stays true.
            if (GAME_MANAGMENT.CAR < 0.01f)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {
                });

                alert = false;
                FX_MANAGMENT.POLICE_ALERT = true;
                POINT_LIGHT.SetActive(false);
                GetComponent<RCC_CarControllerV3>().enabled = false;
                GetComponent<RCC_AICarController>().enabled = false;
                GetComponent<AudioSource>().enabled = false;
            }

            // Uses the same cached distance, so the car is destroyed on the frame after the sample
            // exceeds 200.
            if (distance > 200)
            {
                alert = false;
                FX_MANAGMENT.POLICE_ALERT = false;
                Destroy(gameObject);
            }
        }


    }
}
