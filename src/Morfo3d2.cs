/*
 * Static-only state like Morfo2d2 but for 3D, adding startFi and startKz, with grids of
 * Parametry3d and Komora3d arrays.
 */
namespace Otwornice
{
    public class Morfo3d2
    {
        public static int osX, osY, liczbaKomor;
        public static string typX, typY;
        public static double startTf, startPromien, startBeta, startFi, startKx, startKy, startKz;
        public static double krokX, krokY;
        public static Parametry3d[,] parametry3d;
        public static Komora3d[,][] komory3d;
        public static double[] opisyX, opisyY;
    }
}
