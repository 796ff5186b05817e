// Stand-in for Camera Filter Pack, the screen filter asset: the filters hold their settings, nothing is drawn.
using UnityEngine;

public class CameraFilterPack_Color_GrayScale : MonoBehaviour { public float _Fade = 1f; }
public class CameraFilterPack_Blur_Radial_Fast : MonoBehaviour { }
