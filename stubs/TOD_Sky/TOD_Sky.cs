// Stand-in for TOD_Sky (Time of Day), the sky asset: its parameter objects hold what the game sets; nothing is drawn.
using UnityEngine;

public class TOD_CycleParameters { public float Hour = 12f; }
public class TOD_AtmosphereParameters { public float Brightness = 1f, Contrast = 1f, Directionality = 0.7f, MieMultiplier = 1f, RayleighMultiplier = 1f; }
public class TOD_CloudParameters { public float Attenuation = 0.6f, Brightness = 1.5f, Coloring = 0.5f, Coverage = 0.5f; }
public class TOD_DayParameters { public float AmbientMultiplier = 1f, LightIntensity = 1f, ShadowStrength = 1f; }
public class TOD_LightParameters { public float UpdateInterval; }
public class TOD_AmbientParameters { public float UpdateInterval = 1f; }

public class TOD_Sky : MonoBehaviour
{
    public TOD_CycleParameters Cycle = new TOD_CycleParameters();
    public TOD_AtmosphereParameters Atmosphere = new TOD_AtmosphereParameters();
    public TOD_CloudParameters Clouds = new TOD_CloudParameters();
    public TOD_DayParameters Day = new TOD_DayParameters();
    public TOD_LightParameters Light = new TOD_LightParameters();
    public TOD_AmbientParameters Ambient = new TOD_AmbientParameters();
    /// <summary>
    /// Empty here; in the sky asset, UpdateAmbient recomputes the scene's ambient light.
    /// </summary>
    public void UpdateAmbient() { }
}
