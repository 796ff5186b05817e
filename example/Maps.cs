// The garage (scene 2) and the three maps (scenes 3-5).
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void Garage() { CameraAndTerrain(); }
        static void Map() { CameraAndTerrain(); }
    }
}
