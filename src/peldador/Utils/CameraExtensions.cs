using UnityEngine;

namespace peldador.Utils
{
    /// <summary>
    /// Measures of what a camera shows.
    /// </summary>
    public static class CameraExtensions
    {
        /// <summary>
        /// Full visible width (x) and height (y) in world units of an orthographic camera that
        /// fills the screen. For example, size 2.4 on a 320x480 screen gives 3.2 by 4.8.
        /// </summary>
        public static Vector2 GetOrtographicDrawingSize(this Camera camera)
        {
            float height = camera.orthographicSize * 2f;
            float width = height * ((float)Screen.width / (float)Screen.height);

            return new Vector2(width, height);
        }
    }
}
