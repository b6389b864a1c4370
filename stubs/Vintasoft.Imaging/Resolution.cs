// Stand-in for Vintasoft.Imaging: Resolution, horizontal and vertical dots per inch.
namespace Vintasoft.Imaging
{
    public struct Resolution
    {
        public Resolution(float horizontal, float vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public float Horizontal { get; }

        public float Vertical { get; }
    }
}
