namespace Otwornice
{
    public class Rotacje
    {
        public double X, Y, Z;//katy obrotu wokol osi w stopniach

        /// <summary>
        /// Leaves all three angles at zero.
        /// </summary>
        public Rotacje()
        {
        }

        public Rotacje(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
