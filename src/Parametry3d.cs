/*
 * Holds one 3D generation setup: radius, count, random and start values, centerX and centerY, and
 * a ParametryKuli3d array of MAX_SPHERES slots.
 */
namespace Otwornice
{
    public class Parametry3d
    {
        public double radius = 1;//radius kuli
        public int liczba_kul = 1;//liczba kul
        /// <summary>
        /// path and the six cut flags are static, so setting one affects every Parametry3d instance
        /// at once.
        /// </summary>
        public static bool path = false;
        public static bool x_cut, x_cut2, y_cut, y_cut2, z_cut, z_cut2;
        public int randomTf;
        public int randomRadius;
        public int randomBeta;
        public int randomFi;
        public int randomKx;
        public int randomKy;
        public int randomKz;

        public double startTf;
        public double startRadius;
        public double startBeta;
        public double startFi;
        public double startKx;
        public double startKy;
        public double startKz;
        public double centerX;
        public double centerY;

        public ParametryKuli3d[] parametryKul3d = new ParametryKuli3d[GeneracjaSfer3D.MAX_SPHERES];
    }
}
