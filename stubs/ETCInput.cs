// Stand-in for ETCInput, the on-screen joystick package: the axis values that the joystick holds.
using System.Collections.Generic;

public static class ETCInput
{
    internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

    public static float GetAxis(string axisName)
    {
        float value;
        axes.TryGetValue(axisName, out value);
        return value;
    }

    // Moves the joystick, as the player's thumb would.
    public static void SetAxis(string axisName, float value)
    {
        axes[axisName] = value;
    }
}
