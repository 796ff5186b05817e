// Stand-in for Realistic Car Controller (RCC), the car physics asset: no vehicle physics, the components hold
// what is set and the host sets the speed and the inputs that the physics would give.
using UnityEngine;

public class RCC_Settings
{
    public enum MobileController { TouchScreen, Gyro, SteeringWheel, Joystick }
    public enum ControllerType { Keyboard, Mobile, XBox360One, PS4, LogitechSteeringWheel, Custom }
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public MobileController mobileController;
    public ControllerType controllerType = ControllerType.Mobile;
    public float gyroSensitivity = 2.5f;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>The player car's speed in km/h, as the physics would report it.</summary>
    public static float SPEED_;
    public float gasInput, brakeInput;
    /// <summary>The car's speed in km/h: SPEED_ for the player's car; no other car moves here.</summary>
    public float speed { get { return tag == "Player" ? SPEED_ : 0f; } }
    public bool engineRunning = true, canControl = true, repairNow;
}

public class RCC_AICarController : MonoBehaviour { public float maximumSpeed = 100f; }
public class RCC_Chassis : MonoBehaviour { }
public class RCC_CameraConfig : MonoBehaviour { public float distance = 6f, height = 2f; }

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode { TPS, FPS, WHEEL, FIXED, CINEMATIC, TOP }
    public CameraMode cameraMode;
}
