/*
 * Drives the form's 2D mode end to end. Wypelnij sets the chamber count and the Tf, Gf and fi
 * fields, and a click on button8 generates the model. Each test then inspects the static
 * Generate2dOGL.komory array. The tests cover growth by Gf with apertures on the outline, hiding
 * of outline points inside earlier chambers, a save and load round trip through the private
 * wczytaj2d, and the Ujscia.ujscia2d report.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Otwornice.Tests.Pomoc;

namespace Otwornice.Tests
{
    public class Tryb2dTests
    {
        static void Wypelnij(Otwornice f, string komory, string tf, string gf, string fi)
        {
            Pole<NumericUpDown>(f, "numericUpDown9").Value = Convert.ToDecimal(komory);
            Wpisz(f, "textBox8", tf);
            Wpisz(f, "textBox9", gf);
            Wpisz(f, "textBox10", fi);
        }

        [Fact]
        public void GenerateGrowsCirclesByGfWithAperturesOnThem()
        {
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "8", "0.5", "1.1", "30");
                Klik(f, "button8");

                Komora2d[] k = Generate2dOGL.komory;
                Assert.Equal(8, k.Length);
                Assert.Equal("2d", MainOpenGl.typGrafiki);
                for (int i = 0; i < 8; i++)
                {
                    if (i > 0)
                        Assert.Equal(1.1 * k[i - 1].promien, k[i].promien, 4);
                    // The aperture lies on its own chamber's circle, at a distance equal to the
                    // radius from the centre.
                    Assert.Equal(k[i].promien, Odl(k[i].otwrX, k[i].otwrY, 0, k[i].srodekX, k[i].srodekY, 0), 3);
                }
            }
        }

        //czy (x, y) lezy w wielokacie punktow komory, rozciagnietym od jej srodka o skala
        static bool Wewnatrz(Komora2d k, double skala, double x, double y)
        {
            bool w = false;
            // Even-odd ray casting: each edge (j, i) that straddles the horizontal line through y
            // and crosses it to the right of x flips the flag, so an odd number of crossings means
            // inside. j trails i and starts at the last point, so the closing edge is included.
            for (int i = 0, j = GeneracjaOkregow2d.LICZBA_PUNKTOW - 1; i < GeneracjaOkregow2d.LICZBA_PUNKTOW; j = i++)
            {
                // Each point is moved along its line from the centre, so skala 0.999 shrinks the
                // polygon slightly and 1.001 grows it.
                double xi = k.srodekX + (k.points[i, 0] - k.srodekX) * skala, yi = k.srodekY + (k.points[i, 1] - k.srodekY) * skala;
                double xj = k.srodekX + (k.points[j, 0] - k.srodekX) * skala, yj = k.srodekY + (k.points[j, 1] - k.srodekY) * skala;
                if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                    w = !w;
            }
            return w;
        }

        [Fact]
        public void GenerateHidesTheOutlineInsideEarlierStretchedChambersAsDrawn()
        {
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "8", "0.5", "1.1", "30");
                // textBox11 and textBox12 get non-default values, so the check below uses each
                // chamber's stored points, not its radius.
                Wpisz(f, "textBox11", "1.2");
                Wpisz(f, "textBox12", "1.1");
                Klik(f, "button8");

                Komora2d[] k = Generate2dOGL.komory;
                for (int n = 1; n < 8; n++)
                    for (int j = 0; j < GeneracjaOkregow2d.LICZBA_PUNKTOW; j++)
                    {
                        double x = k[n].points[j, 0], y = k[n].points[j, 1];
                        // Column 2 of points is the visibility flag. Points clearly inside an
                        // earlier chamber must be 0, and points clearly outside all of them must
                        // be 1. Points in the thin band between the 0.999 and 1.001 polygons are
                        // not checked, which leaves room for rounding.
                        if (Enumerable.Range(0, n).Any(i => Wewnatrz(k[i], 0.999, x, y)))
                            Assert.Equal(0, k[n].points[j, 2]);
                        else if (!Enumerable.Range(0, n).Any(i => Wewnatrz(k[i], 1.001, x, y)))
                            Assert.Equal(1, k[n].points[j, 2]);
                    }
            }
        }

        [Fact]
        public void SavedModelLoadsBackWithTheSameChambersAndFields()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "6", "0.4", "1.2", "45");
                Pole<NumericUpDown>(f, "numericUpDown12").Value = 15;
                Pole<CheckBox>(f, "checkBox6").Checked = true;
                Klik(f, "button8");
                Komora2d[] przed = Generate2dOGL.komory;
                SaveLoad2d.save2dParams(plik, f.parametry2d);

                // A different model is generated before loading, so matching values afterwards can
                // only come from the file.
                Pole<CheckBox>(f, "checkBox6").Checked = false;
                Wypelnij(f, "3", "0.2", "1.5", "10");
                Klik(f, "button8");
                Wywolaj(f, "wczytaj2d", plik);

                Komora2d[] po = Generate2dOGL.komory;
                Assert.Equal(6, po.Length);
                for (int i = 0; i < 6; i++)
                {
                    Assert.Equal(przed[i].srodekX, po[i].srodekX, 4);
                    Assert.Equal(przed[i].srodekY, po[i].srodekY, 4);
                    Assert.Equal(przed[i].otwrX, po[i].otwrX, 4);
                    Assert.Equal(przed[i].otwrY, po[i].otwrY, 4);
                }
                Assert.Equal("1.2", Pole<TextBox>(f, "textBox9").Text);
                Assert.Equal(15, Pole<NumericUpDown>(f, "numericUpDown12").Value);
                Assert.True(Pole<CheckBox>(f, "checkBox6").Checked);

                // Generation after a load must still produce all 10 chambers, more than the 6
                // stored in the file.
                Pole<NumericUpDown>(f, "numericUpDown9").Value = 10;
                Klik(f, "button8");
                Assert.Equal(10, Generate2dOGL.komory.Length);
                // odrywanie2d is static and may remain set after the model with checkBox6 checked,
                // so it is reset for later tests.
                Otwornice.odrywanie2d = false;
            }
            File.Delete(plik);
        }

        [Fact]
        public void EndingsReportGivesTheDistancesBetweenConsecutiveApertures()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "5", "0.5", "1.2", "150");
                Klik(f, "button8");
                Ujscia.ujscia2d(plik, f.parametry2d);

                Komora2d[] k = Generate2dOGL.komory;
                // Distance rows begin with a pipe and a padded chamber number; 5 chambers give one
                // row per consecutive pair, 4 in all.
                string[] wiersze = File.ReadAllLines(plik).Where(w => w.StartsWith("|      0")).ToArray();
                Assert.Equal(4, wiersze.Length);
                for (int i = 1; i < 5; i++)
                {
                    double odl = Odl(k[i].otwrX, k[i].otwrY, 0, k[i - 1].otwrX, k[i - 1].otwrY, 0);
                    // Column 3 after splitting on the pipe holds the distance in ##00.00 format,
                    // so 3.456 prints as 03.46.
                    Assert.Equal(odl.ToString("##00.00"), wiersze[i - 1].Split('|')[3].Trim());
                }
                //kat przy ujsciu N-1 miedzy kierunkami do N-2 i do N
                string[] katy = File.ReadAllLines(plik).Where(w => w.StartsWith("| 0")).ToArray();
                Assert.Equal(3, katy.Length);
                for (int i = 2; i < 5; i++)
                {
                    double ax = k[i - 2].otwrX - k[i - 1].otwrX, ay = k[i - 2].otwrY - k[i - 1].otwrY;
                    double nx = k[i].otwrX - k[i - 1].otwrX, ny = k[i].otwrY - k[i - 1].otwrY;
                    // The angle at aperture N-1 comes from the dot product of the vectors to N-2
                    // and N, in degrees; 5 chambers give 3 such triples.
                    double kat = Math.Acos((ax * nx + ay * ny) / Math.Sqrt((ax * ax + ay * ay) * (nx * nx + ny * ny))) * 180 / Math.PI;
                    Assert.Equal(kat, double.Parse(katy[i - 2].Split('|')[4]), 1);
                }

                //dwie komory: bez katow, ale ze wspolrzednymi ujsc i srodkow obu
                Wypelnij(f, "2", "0.5", "1.2", "150");
                Klik(f, "button8");
                Ujscia.ujscia2d(plik, f.parametry2d);
                string[] raport = File.ReadAllLines(plik);
                Assert.Contains(LanguageStrings.wspolrzedneSrodkow, raport);
                Assert.Equal(4, raport.Count(w => w.StartsWith(LanguageStrings.komoraNr)));
            }
            File.Delete(plik);
        }
    }
}
