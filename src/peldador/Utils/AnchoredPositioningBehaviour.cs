/*
 * Places the object at an edge or the centre of a camera's drawing area, chosen per axis, and then
 * adds an offset. Commit runs on Awake and, because the component runs in edit mode, on every
 * inspector change through OnValidate, so the object follows edits in the editor. Subclasses can
 * change how each coordinate or the offset is computed.
 */
using UnityEngine;

namespace peldador.Utils
{
    [ExecuteInEditMode]
    public class AnchoredPositioningBehaviour : MonoBehaviour
    {
        public AnchorType AnchorTypeForX;
        public AnchorType AnchorTypeForY;
        public Vector3 Offset;
        public Camera Camera;


        /// <summary>
        /// Falls back to Camera.main when no camera is assigned.
        /// </summary>
        private Camera CurrentCamera { get { return this.Camera == null ? Camera.main : this.Camera; } }


        private void Awake()
        {
            this.Commit();
        }

        private void OnValidate()
        {
            this.Commit();
        }

        public void Commit()
        {
            this.transform.position = this.GetRealPosition();
        }

        public Vector3 GetRealPosition()
        {
            Vector3 drawingSize = this.CurrentCamera.GetOrtographicDrawingSize();

            // Positions are measured from the world origin, not from the camera's position. With a
            // drawing width of 10 and LeftForXOrDownForY, x is -5, and an Offset.x of 1 makes it
            // -4.
            float x = this.GetPositionForCoordinate(Coordinate.X, drawingSize.x, this.AnchorTypeForX);
            float y = this.GetPositionForCoordinate(Coordinate.Y, drawingSize.y, this.AnchorTypeForY);

            return this.CompensateOffsets(new Vector3(x, y, this.transform.position.z), this.Offset);
        }

        protected virtual float GetPositionForCoordinate(Coordinate coordinate, float cameraSize, AnchorType anchorType)
        {
            // The base version ignores coordinate, which is passed for overrides. Free gives 0,
            // the origin.
            float ret = default(float);

            switch (anchorType)
            {
                case AnchorType.Free: ret = 0; break;
                case AnchorType.LeftForXOrDownForY: ret = -(cameraSize / 2); break;
                case AnchorType.RightForXOrUpForY: ret = cameraSize / 2; break;
            }

            return ret;
        }

        protected virtual Vector3 CompensateOffsets(Vector3 position, Vector3 offset)
        {
            return position + offset;
        }

        public enum AnchorType
        {
            Free,
            LeftForXOrDownForY,
            RightForXOrUpForY
        }

        protected enum Coordinate
        {
            X,Y
        }
    }
}
