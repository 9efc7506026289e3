namespace Otwornice
{
    /// <summary>
    /// One 3D chamber; each row of points ends with a visibility flag.
    /// </summary>
    public class Komora3d
    {
        public float srodekX, srodekY, srodekZ;//srodek komory
        public float promien;
        public float otwrX, otwrY, otwrZ;//otwor (ujscie) komory
        public float wektorTfX, wektorTfY, wektorTfZ;//wektor przemieszczenia
        public float beta, fi;

        public double[,] points;//punkty powierzchni: x, y, z, widoczny
    }
}
