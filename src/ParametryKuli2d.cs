/*
 * Plain data holder with no methods: public double fields, of which only the scale factors kx and
 * ky start at 1.
 */
namespace Otwornice
{
    public class ParametryKuli2d
    {
        //-------nowe zmienne------------------
        public double div_radius_length;
        public double div_vector_length;
        public double kx = 1;
        public double ky = 1;
        public double alpha;
        //------parametry rotacji
        public double alphaStopien;
    }
}
