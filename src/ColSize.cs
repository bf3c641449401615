/*
 * Stores a column's left edge X and width W, and derives its centre C from them.
 */
namespace Jaltazo.UI
{
    internal struct ColSize
    {
        public double X { get; }
        public double C { get; }
        public double W { get; }

        public ColSize(double x, double w)
        {
            this.X = x;
            // The centre is X plus half the width, so x=10 and w=40 give C=30.
            this.C = this.X + (w / 2);
            this.W = w;
        }
    }
}
