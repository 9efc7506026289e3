namespace Otwornice
{
    /// <summary>
    /// One 2D chamber; points has LICZBA_PUNKTOW rows, and a flag of 0 means hidden.
    /// </summary>
    public class Komora2d
    {
        public float srodekX, srodekY;//srodek komory
        public float promien;
        public float otwrX, otwrY;//otwor (ujscie) komory
        public float wektorTfX, wektorTfY;//wektor przemieszczenia
        public float beta;
        public float katOdchylu;

        public double[,] points;//punkty okregu: x, y, widoczny
    }
}
