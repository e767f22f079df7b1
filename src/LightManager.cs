/*
 * Scene-wide lookup of lights by name, filled from an inspector array. The first instance to wake
 * becomes the static instance. Later instances only log a warning and are never returned by get.
 */
using UnityEngine;

public class LightManager : MonoBehaviour {
    private static LightManager instance = null;

    public static LightManager get
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Debug.LogWarning("You have more than one LightManager in the scene.");
        }
    }

    public Light[] lights;

    /// <summary>
    /// Linear scan that returns the first light whose name matches, so a duplicate name hides later
    /// entries. Returns null when nothing matches.
    /// </summary>
    public Light GetLight(string name)
    {
        foreach (Light light in lights)
        {
            if (light.name == name)
            {
                return light;
            }
        }

        return null;
    }
}
