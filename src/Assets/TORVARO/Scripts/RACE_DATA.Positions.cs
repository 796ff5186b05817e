/*
 * Per-instance positions for the car, start, finish and two AI cars, and one static car position
 * shared by all.
 */
using UnityEngine;

public partial class RACE_DATA
{
    public static Vector3 CAR_POSITION;

    public Vector3 CAR_POSITION_;
    public Vector3 START_POINT_POSTION_;
    public Vector3 FINISH_POINT_POSTION_;
    public Vector3 CAR_AI_POSITION1_;
    public Vector3 CAR_AI_POSITION2_;
}
