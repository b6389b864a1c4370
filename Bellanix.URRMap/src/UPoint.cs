/*
 * Mutable pair of float coordinates. The parameterless constructor starts at the origin (0, 0),
 * and either axis can be changed later through its setter.
 */
namespace Bellanix.URRMap
{
    public class UPoint
    {
        private float x;
        private float y;

        public UPoint()
        {
            x = y = 0f;
        }

        public UPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float X
        {
            get { return this.x; }
            set { this.x = value; }
        }

        public float Y
        {
            get { return this.y; }
            set { this.y = value; }
        }
    }
}
