/*
 * Holds one 2D generation setup: per-instance radius, count, random and start values, plus a
 * ParametryKuli2d array of MAX_SPHERES slots. path is static, so it applies to every instance at
 * once, and draw2d reads it that way.
 */
namespace Otwornice
{
    public class Parametry2d
    {
        public double radius = 1;//radius kuli
        public int liczba_kul = 1;//liczba kul
        public static bool path = false;

        public int randomTf;
        public int randomRadius;
        public int randomBeta;
        public int randomKx;
        public int randomKy;

        public double startTf;
        public double startRadius;
        public double startBeta;
        public double startKx;
        public double startKy;

        public ParametryKuli2d[] parametryKul2d = new ParametryKuli2d[GeneracjaOkregow2d.MAX_SPHERES];
    }
}
