/*
 * Drives the form's 3D mode. Wypelnij sets the chamber count and the Tf, Gf, fi and beta fields,
 * and a click on button1 generates the model. The tests then inspect the static
 * Generate3dOGL.komory and the form's parametry3d. They cover radius growth, apertures on chamber
 * surfaces, the view centre, unit normals from drawchamb, hidden surface points and choice of the
 * next aperture, and per-chamber deviation of Tf. They also cover the clamps lifted by checkBox4,
 * a save and load round trip, and the Ujscia.ujscia3d report. Drawing requires the glut window set
 * up by Pomoc.Widok.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tao.OpenGl;
using Xunit;
using static Otwornice.Tests.Pomoc;

namespace Otwornice.Tests
{
    public class Tryb3dTests
    {
        static void Wypelnij(Otwornice f, string komory, string tf, string gf, string fi, string beta)
        {
            Pole<NumericUpDown>(f, "numericUpDown1").Value = Convert.ToDecimal(komory);
            Wpisz(f, "textBox1", tf);
            Wpisz(f, "textBox2", gf);
            Wpisz(f, "textBox3", fi);
            Wpisz(f, "textBox4", beta);
        }

        [Fact]
        public void GenerateGrowsChambersByGfWithAperturesOnTheirSurfaces()
        {
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "6", "0.5", "1.2", "30", "20");
                Klik(f, "button1");

                Komora3d[] k = Generate3dOGL.komory;
                Assert.Equal(6, f.parametry3d.liczba_kul);
                Assert.Equal("3d", MainOpenGl.typGrafiki);
                // The first radius is 1, so with Gf 1.2 the radii run 1, 1.2, 1.44 and so on.
                Assert.Equal(1.0, k[0].promien, 5);
                for (int i = 0; i < 6; i++)
                {
                    if (i > 0)
                        Assert.Equal(1.2 * k[i - 1].promien, k[i].promien, 4);
                    Assert.Equal(k[i].promien, Odl(k[i].otwrX, k[i].otwrY, k[i].otwrZ, k[i].srodekX, k[i].srodekY, k[i].srodekZ), 3);
                }
                //srodek widoku: polowa zasiegu x i y ostatniej komory, min i max od 0
                double[,] p = k[5].points;
                // Zero is appended, so the range always includes the origin; x points from 2 to 8
                // give a centre of (8 + 0) / 2 = 4.
                double[] x = Enumerable.Range(0, p.GetLength(0)).Select(j => p[j, 0]).Append(0).ToArray();
                double[] y = Enumerable.Range(0, p.GetLength(0)).Select(j => p[j, 1]).Append(0).ToArray();
                Assert.Equal((x.Max() + x.Min()) / 2, f.parametry3d.centerX, 6);
                Assert.Equal((y.Max() + y.Min()) / 2, f.parametry3d.centerY, 6);

                //normalne rysowanej komory: jednostkowe od jej srodka, gdziekolwiek on lezy
                Widok(f);
                // drawchamb gets the last chamber's own centre, and the normal left current in
                // OpenGL after drawing must have length 1 wherever that centre lies.
                GeneracjaSfer3D.drawchamb(k[5].points, k[5].srodekX, k[5].srodekY, k[5].srodekZ);
                float[] n = new float[4];
                Gl.glGetFloatv(Gl.GL_CURRENT_NORMAL, n);
                Assert.Equal(1.0, Odl(0, 0, 0, n[0], n[1], n[2]), 4);
            }
        }

        [Fact]
        public void GenerateHidesTheSurfaceInsideEarlierStretchedChambersAsDrawn()
        {
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "6", "0.5", "1.1", "30", "20");
                Wpisz(f, "textBox5", "1.2");
                Wpisz(f, "textBox6", "1.1");
                Klik(f, "button1");

                Komora3d[] k = Generate3dOGL.komory;
                //polosie narysowanej komory z zasiegu jej punktow
                double[][] os = k.Select(kom => Enumerable.Range(0, 3).Select(a =>
                {
                    double[] v = Enumerable.Range(0, GeneracjaSfer3D.ILOSC).Select(j => kom.points[j, a]).ToArray();
                    return (v.Max() - v.Min()) / 2;
                }).ToArray()).ToArray();
                for (int n = 1; n < 6; n++)
                {
                    double najblizszy = double.MaxValue;
                    for (int j = 0; j < GeneracjaSfer3D.ILOSC; j++)
                    {
                        double[] p = { k[n].points[j, 0], k[n].points[j, 1], k[n].points[j, 2] };
                        // suma is (dx/a)^2 + (dy/b)^2 + (dz/c)^2, minimised over earlier chambers,
                        // and is below 1 inside the drawn shape. A point halfway along one axis
                        // gives 0.25.
                        double suma = Enumerable.Range(0, n).Min(i => Math.Pow((p[0] - k[i].srodekX) / os[i][0], 2)
                            + Math.Pow((p[1] - k[i].srodekY) / os[i][1], 2) + Math.Pow((p[2] - k[i].srodekZ) / os[i][2], 2));
                        // Column 3 is the visibility flag, checked only outside a 0.1% band around
                        // the thick_ratio level, which leaves room for rounding.
                        if (suma < GeneracjaSfer3D.thick_ratio * 0.999)
                            Assert.Equal(0, k[n].points[j, 3]);
                        if (suma > GeneracjaSfer3D.thick_ratio * 1.001)
                            Assert.Equal(1, k[n].points[j, 3]);
                        //ujscie: najblizszy poprzedniemu widoczny punkt poza wczesniejszymi komorami (1.1)
                        if (k[n].points[j, 3] != 0 && suma >= 1.1)
                            najblizszy = Math.Min(najblizszy, Odl((float)p[0], (float)p[1], (float)p[2], k[n - 1].otwrX, k[n - 1].otwrY, k[n - 1].otwrZ));
                    }
                    Assert.Equal(najblizszy, Odl(k[n].otwrX, k[n].otwrY, k[n].otwrZ, k[n - 1].otwrX, k[n - 1].otwrY, k[n - 1].otwrZ), 4);
                }
            }
        }

        [Fact]
        public void MaximumDeviationVariesEachChamberWithinItsShare()
        {
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "30", "0.5", "1.2", "30", "20");
                Pole<NumericUpDown>(f, "numericUpDown2").Value = 20;
                Klik(f, "button1");

                // numericUpDown2 is set to 20 with Tf 0.5, so each of the 30 chambers' Tf lies
                // between 0.4 and 0.6, and not all the values may be equal.
                double[] tf = f.parametry3d.parametryKul3d.Take(30).Select(p => p.div_vector_length).ToArray();
                Assert.All(tf, v => Assert.InRange(v, 0.4, 0.6));
                Assert.True(tf.Distinct().Count() > 1);
                // Gf stays exact for every chamber, and fi 30 is stored in alpha at 0.01745329 per
                // degree.
                Assert.All(f.parametry3d.parametryKul3d.Take(30), p => Assert.Equal(1.2, p.div_radius_length));
                Assert.All(f.parametry3d.parametryKul3d.Take(30), p => Assert.Equal(30 * 0.01745329, p.alpha, 8));
            }
        }

        [Fact]
        public void TearingOffLiftsTheClampsOnRadiusAndTranslocation()
        {
            using (Otwornice f = NowyFormularz())
            {
                // Tf 2 and Gf 0.05 force the clamps. A radius of 0.05 is raised to 0.1, and the
                // translocation is limited to 0.75 of that radius, 0.075.
                Wypelnij(f, "2", "2", "0.05", "0", "0");
                Klik(f, "button1");
                Komora3d[] k = Generate3dOGL.komory;
                Assert.Equal(0.1, k[1].promien, 5);//ZA_MALO
                Assert.Equal(0.75 * 0.1, Odl(k[0].otwrX, k[0].otwrY, k[0].otwrZ, k[1].srodekX, k[1].srodekY, k[1].srodekZ), 4);//ZA_DUZO

                // With checkBox4 checked the raw values stand: radius 1 × 0.05 = 0.05, and
                // distance Tf × radius = 2 × 0.05 = 0.1.
                Pole<CheckBox>(f, "checkBox4").Checked = true;
                Klik(f, "button1");
                k = Generate3dOGL.komory;
                Assert.True(Otwornice.odrywanie3d);
                Assert.Equal(0.05, k[1].promien, 5);
                Assert.Equal(2 * 0.05, Odl(k[0].otwrX, k[0].otwrY, k[0].otwrZ, k[1].srodekX, k[1].srodekY, k[1].srodekZ), 4);
                // odrywanie3d is static, so it is cleared for the tests that follow.
                Otwornice.odrywanie3d = false;
            }
        }

        [Fact]
        public void SavedModelLoadsBackWithTheSameChambersAndFields()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "7", "0.6", "1.15", "25", "40");
                // A non-default value, so the load can be seen to restore numericUpDown3.
                Pole<NumericUpDown>(f, "numericUpDown3").Value = 10;
                Klik(f, "button1");
                Komora3d[] przed = Generate3dOGL.komory;
                SaveLoad3d.save3dParams(plik, f.parametry3d);

                // A different model is generated before loading, so matching values afterwards
                // come from the file.
                Wypelnij(f, "3", "0.3", "1.5", "10", "10");
                Klik(f, "button1");
                Wywolaj(f, "wczytaj3d", plik);

                Komora3d[] po = Generate3dOGL.komory;
                Assert.Equal(7, po.Length);
                for (int i = 0; i < 7; i++)
                {
                    Assert.Equal(przed[i].promien, po[i].promien, 4);
                    Assert.Equal(przed[i].otwrX, po[i].otwrX, 4);
                    Assert.Equal(przed[i].otwrY, po[i].otwrY, 4);
                    Assert.Equal(przed[i].otwrZ, po[i].otwrZ, 4);
                    Assert.Equal(przed[i].points.Length, po[i].points.Length);
                }
                Assert.Equal("0.6", Pole<TextBox>(f, "textBox1").Text);
                Assert.Equal(7, Pole<NumericUpDown>(f, "numericUpDown1").Value);
                Assert.Equal(10, Pole<NumericUpDown>(f, "numericUpDown3").Value);

                Pole<NumericUpDown>(f, "numericUpDown1").Value = 12;//wiecej komor niz w pliku
                // Generation must continue past the 7 loaded chambers and give all 12.
                Klik(f, "button1");
                Assert.Equal(12, Generate3dOGL.komory.Length);
            }
            File.Delete(plik);
        }

        [Fact]
        public void EndingsReportGivesTheDistancesBetweenConsecutiveApertures()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Wypelnij(f, "4", "0.5", "1.3", "150", "20");
                Klik(f, "button1");
                Ujscia.ujscia3d(plik, f.parametry3d);

                Komora3d[] k = Generate3dOGL.komory;
                string[] wiersze = File.ReadAllLines(plik).Where(w => w.StartsWith("|      0")).ToArray();
                Assert.Equal(3, wiersze.Length);
                for (int i = 1; i < 4; i++)
                {
                    double odl = Odl(k[i].otwrX, k[i].otwrY, k[i].otwrZ, k[i - 1].otwrX, k[i - 1].otwrY, k[i - 1].otwrZ);
                    string[] kolumny = wiersze[i - 1].Split('|');
                    // Column 1 holds the chamber number as two digits, 01 to 03 for 4 chambers,
                    // and column 3 holds the distance to the previous aperture.
                    Assert.Equal(i.ToString("00"), kolumny[1].Trim());
                    Assert.Equal(odl.ToString("##00.00"), kolumny[3].Trim());
                }
                //przy ujsciu N-1: kat miedzy rzutami na XY kierunkow do N-2 i do N (Gamma) i roznica ich katow od osi Z (Beta)
                string[] katy = File.ReadAllLines(plik).Where(w => w.StartsWith("| 0")).ToArray();
                Assert.Equal(2, katy.Length);
                for (int i = 2; i < 4; i++)
                {
                    double ax = k[i - 2].otwrX - k[i - 1].otwrX, ay = k[i - 2].otwrY - k[i - 1].otwrY, az = k[i - 2].otwrZ - k[i - 1].otwrZ;
                    double nx = k[i].otwrX - k[i - 1].otwrX, ny = k[i].otwrY - k[i - 1].otwrY, nz = k[i].otwrZ - k[i - 1].otwrZ;
                    // Gamma ignores z, so vectors whose projections point the same way give 0. For
                    // beta, vectors at 30 and 50 degrees from the Z axis give 20.
                    double gamma = Math.Acos((ax * nx + ay * ny) / Math.Sqrt((ax * ax + ay * ay) * (nx * nx + ny * ny))) * 180 / Math.PI;
                    double beta = Math.Abs(Math.Acos(az / Math.Sqrt(ax * ax + ay * ay + az * az)) - Math.Acos(nz / Math.Sqrt(nx * nx + ny * ny + nz * nz))) * 180 / Math.PI;
                    string[] kolumny = katy[i - 2].Split('|');
                    // Columns 4 and 5 hold gamma and beta, compared to one decimal place.
                    Assert.Equal(gamma, double.Parse(kolumny[4]), 1);
                    Assert.Equal(beta, double.Parse(kolumny[5]), 1);
                }

                //dwie komory: bez katow, ale ze wspolrzednymi ujsc i srodkow obu
                Wypelnij(f, "2", "0.5", "1.3", "150", "20");
                Klik(f, "button1");
                Ujscia.ujscia3d(plik, f.parametry3d);
                string[] raport = File.ReadAllLines(plik);
                // With 2 chambers the angle heading is left out entirely, while both coordinate
                // headings remain.
                Assert.DoesNotContain(LanguageStrings.katyPomiedzyUjsciamiKomorStopnie, raport);
                Assert.Contains(LanguageStrings.wspolrzedneUjsc, raport);
                Assert.Contains(LanguageStrings.wspolrzedneSrodkow, raport);
                Assert.Equal(4, raport.Count(w => w.StartsWith(LanguageStrings.komoraNr)));
            }
            File.Delete(plik);
        }
    }
}
