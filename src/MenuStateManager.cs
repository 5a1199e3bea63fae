/*
 * Static menu state: the current scene, and the top layer's root name parsed into a CameraLayers
 * value, or null when parsing throws.
 */
using System;

public static class MenuStateManager
{
    public static Enums.Scene CurrentScene { get; set; }

    public static string TopLayerName
    {    
        get
        {
            return LayerManager.GetLastLayer().Root.name;
        }
    }

    public static CameraLayers? TopCameraLayerName
    {
        get
        {
            try
            {
                return (CameraLayers)Enum.Parse(typeof(CameraLayers), TopLayerName);
            }
            catch
            {
                return null;
            }
        }
    }
}
