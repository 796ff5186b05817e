// Stand-in for CnControls, the on-screen joystick asset: named joysticks whose axes the host moves.
using System.Collections.Generic;

namespace CnControls
{
    public class SimpleJoystick
    {
        static readonly Dictionary<string, SimpleJoystick> joysticks = new Dictionary<string, SimpleJoystick>();
        public float HorizontalAxis, VerticalAxis;
        /// <summary>The joystick of that name, made at first ask: never null.</summary>
        public static SimpleJoystick GetSimpleJoystick(string name)
        {
            if (!joysticks.TryGetValue(name, out var j)) joysticks[name] = j = new SimpleJoystick();
            return j;
        }
    }
}
