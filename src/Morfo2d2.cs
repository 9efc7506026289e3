/*
 * Static fields only, shared by callers: axis choices, start values and steps, a 2D grid of
 * Parametry2d with chamber arrays, and labels.
 */
namespace Otwornice
{
    public class Morfo2d2
    {
        public static int osX, osY, liczbaKomor;
        public static string typX, typY;
        public static double startTf, startPromien, startBeta, startKx, startKy;
        public static double krokX, krokY;
        public static Parametry2d[,] parametry2d;
        public static Komora2d[,][] komory2d;
        public static double[] opisyX, opisyY;
    }
}
