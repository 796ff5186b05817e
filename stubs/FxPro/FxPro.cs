// Stand-in for FxPro, the camera post-processing asset: holds its settings, renders nothing.
using UnityEngine;

public class FxPro : MonoBehaviour
{
    public bool BloomEnabled = true, ColorEffectsEnabled = true;
    public float FilmGrainIntensity, FilmGrainTiling, LensDirtIntensity;
}
