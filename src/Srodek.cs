/*
 * Holds an X, Y pair of doubles that is set only by the constructor.
 */
namespace Otwornice
{
    public class Srodek
    {
        public double X, Y;

        public Srodek(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
