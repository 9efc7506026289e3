/*
 * Drives the form through its named controls to build 3D and 2D morphology grids. It then checks
 * the static state left in Morfo3d2, Morfo2d2, their OGL classes and MainOpenGl. Each grid test
 * calls a shared Siatka helper that fills in the axis parameters and clicks Generate. Later
 * asserts read the same static fields, so every test relies on the preceding click having rebuilt
 * them. Save and load tests change the form between saving and loading, so the asserted values can
 * only have come from the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Otwornice.Tests.Pomoc;

namespace Otwornice.Tests
{
    public class MorfoTests
    {
        //X: TF od 0.4 co 0.1 (3), Y: ∆β od 20 co 10 (2)
        static void Siatka3d(Otwornice f)
        {
            // The X axis uses TF with step 0.1 and 3 columns, the Y axis uses ∆β with step 10 and
            // 2 rows, and each cell holds 4 chambers. Start values are not entered here; the
            // asserts expect 0.4 and 20.
            Pole<ComboBox>(f, "comboBox1").SelectedItem = "TF";
            Pole<ComboBox>(f, "comboBox2").SelectedItem = "∆β";
            Wpisz(f, "textBox13", "0.1");
            Wpisz(f, "textBox14", "10");
            Pole<NumericUpDown>(f, "numericUpDown15").Value = 3;
            Pole<NumericUpDown>(f, "numericUpDown16").Value = 2;
            Pole<NumericUpDown>(f, "numericUpDown17").Value = 4;
            Klik(f, "button13");
        }

        [Fact]
        public void Morfo3dGridFollowsStartPlusIndexTimesStepOnEachAxis()
        {
            using (Otwornice f = NowyFormularz())
            {
                Siatka3d(f);

                Assert.Equal("morpho3d", MainOpenGl.typGrafiki);
                Assert.True(Morfo3d2OGL.ustawiac);
                for (int i = 0; i < 3; i++)
                {
                    // Worked example: for i = 2 the expected value is 0.4 + 0.1 × 2 = 0.6.
                    // Nine-digit precision absorbs the floating-point error of the repeated
                    // additions.
                    Assert.Equal(0.4 + 0.1 * i, Morfo3d2.opisyX[i], 9);
                    for (int j = 0; j < 2; j++)
                    {
                        Parametry3d p = Morfo3d2.parametry3d[i, j];
                        Assert.Equal(0.4 + 0.1 * i, p.startTf, 9);
                        // The ∆β axis lands in startFi, so j = 1 gives 30. startBeta stays at 20
                        // no matter which row it is.
                        Assert.Equal(20 + 10 * j, p.startFi, 9);
                        Assert.Equal(1.1, p.startRadius);
                        Assert.Equal(20, p.startBeta);
                        Assert.Equal(4, Morfo3d2.komory3d[i, j].Length);
                        for (int k = 0; k < 4; k++)
                        {
                            Assert.Equal(p.startTf, p.parametryKul3d[k].div_vector_length);
                            // gamma is startFi converted from degrees with the factor 0.01745329,
                            // so 30° becomes 0.5235987.
                            Assert.Equal(p.startFi * 0.01745329, p.parametryKul3d[k].gamma, 9);
                        }
                    }
                }
                Assert.Equal(new double[] { 20, 30 }, Morfo3d2.opisyY);
            }
        }

        [Fact]
        public void Morfo3dSaveAndLoadRebuildTheSameGridWithItsRotations()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Siatka3d(f);
                // The reference to the array is kept so that after reloading the old chambers can
                // be compared with the rebuilt ones.
                Komora3d[,][] przed = Morfo3d2.komory3d;
                // The rotations are set by hand. Cell [2,1] is given a different value so the test
                // can show that each cell is restored on its own.
                Morfo3d2OGL.rot = new Rotacje[3, 2];//jak drawMorpho3d po Generate
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 2; j++)
                        Morfo3d2OGL.rot[i, j] = new Rotacje(90, 180, 90);
                Morfo3d2OGL.rot[2, 1] = new Rotacje(10, 20, 30);
                SaveLoad3d.saveMorfo3d(plik);

                // Saving is followed by changing the step and the Y count and regenerating, so the
                // form and grid no longer match the file.
                Wpisz(f, "textBox13", "0.3");
                Pole<NumericUpDown>(f, "numericUpDown16").Value = 1;
                Klik(f, "button13");
                Wywolaj(f, "wczytajMorfo3d", plik);

                // After loading, ustawiac is false, and both the rotation and the original step
                // "0.1" come back.
                Assert.False(Morfo3d2OGL.ustawiac);
                Assert.Equal(20, Morfo3d2OGL.rot[2, 1].Y);
                Assert.Equal(2, Morfo3d2.osY);
                Assert.Equal("0.1", Pole<TextBox>(f, "textBox13").Text);
                Assert.Equal("∆β", Pole<ComboBox>(f, "comboBox2").SelectedItem);
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 2; j++)
                        for (int k = 0; k < 4; k++)
                        {
                            // Positions are compared to only four digits after the save and load
                            // round trip.
                            Assert.Equal(przed[i, j][k].otwrX, Morfo3d2.komory3d[i, j][k].otwrX, 4);
                            Assert.Equal(przed[i, j][k].otwrZ, Morfo3d2.komory3d[i, j][k].otwrZ, 4);
                            Assert.NotNull(Morfo3d2.komory3d[i, j][k].points);
                        }
            }
            File.Delete(plik);
        }

        [Fact]
        public void ZmianaPojMorfoOkRecomputesOnlyThePickedModel()
        {
            using (Otwornice f = NowyFormularz())
            {
                Siatka3d(f);
                // The reference to cell [0,0] is kept so Assert.Same can show that this cell was
                // not rebuilt.
                Komora3d[] inny = Morfo3d2.komory3d[0, 0];
                float przed = Morfo3d2.komory3d[1, 1][3].otwrX;
                using (ZmianaPojMorfo okno = new ZmianaPojMorfo(new Srodek(1, 1)))
                {
                    // These inputs are NumericUpDown controls despite their textBox names. The
                    // values 1.5, 90 and 45 reappear below as div_radius_length, alpha and gamma
                    // in radians.
                    Pole<NumericUpDown>(okno, "textBox21").Value = 0.5m;
                    Pole<NumericUpDown>(okno, "textBox15").Value = 1.5m;
                    Pole<NumericUpDown>(okno, "textBox20").Value = 90;
                    Pole<NumericUpDown>(okno, "textBox16").Value = 45;
                    Pole<NumericUpDown>(okno, "textBox18").Value = 1;
                    Pole<NumericUpDown>(okno, "textBox17").Value = 1;
                    Pole<NumericUpDown>(okno, "textBox19").Value = 1;
                    // changed is cleared here so that the final assert proves the dialog's button
                    // set it.
                    MainOpenGl.changed = false;
                    Klik(okno, "button2");
                }

                Parametry3d p = Morfo3d2.parametry3d[1, 1];
                for (int k = 0; k < 4; k++)
                {
                    Assert.Equal(1.5, p.parametryKul3d[k].div_radius_length);
                    Assert.Equal(90 * 0.01745329, p.parametryKul3d[k].alpha, 9);
                    Assert.Equal(45 * 0.01745329, p.parametryKul3d[k].gamma, 9);
                }
                // For chamber index 3 the expected radius is 1.5 × 1.5 × 1.5 = 3.375.
                Assert.Equal(1.5 * 1.5 * 1.5, Morfo3d2.komory3d[1, 1][3].promien, 4);
                Assert.NotEqual(przed, Morfo3d2.komory3d[1, 1][3].otwrX);
                Assert.Same(inny, Morfo3d2.komory3d[0, 0]);
                Assert.True(MainOpenGl.changed);
            }
        }

        //X: GF od 1.1 co 0.1 (2), Y: Ky od 1 co 0.2 (3)
        static void Siatka2d(Otwornice f)
        {
            // The X axis uses GF with step 0.1 and 2 columns, the Y axis uses Ky with step 0.2 and
            // 3 rows, and each cell holds 5 chambers.
            Pole<ComboBox>(f, "comboBox3").SelectedItem = "GF";
            Pole<ComboBox>(f, "comboBox4").SelectedItem = "Ky";
            Wpisz(f, "textBox22", "0.1");
            Wpisz(f, "textBox23", "0.2");
            Pole<NumericUpDown>(f, "numericUpDown18").Value = 2;
            Pole<NumericUpDown>(f, "numericUpDown19").Value = 3;
            Pole<NumericUpDown>(f, "numericUpDown20").Value = 5;
            Klik(f, "button17");
        }

        [Fact]
        public void BackslashMovesTheLabelsBackNoFurtherThanZero()
        {
            // Key code 39 is ' and 92 is \. One press forward and two presses back must stop at 0
            // rather than go negative. No form is created for this test.
            Morfo3d2OGL.keyboard(39, 0, 0);// '
            Morfo3d2OGL.keyboard(92, 0, 0);// \
            Morfo3d2OGL.keyboard(92, 0, 0);
            Assert.Equal(0, Morfo3d2OGL.odsuniecieOpisowX);
            Morfo2d2OGL.keyboard(39, 0, 0);
            Morfo2d2OGL.keyboard(92, 0, 0);
            Morfo2d2OGL.keyboard(92, 0, 0);
            Assert.Equal(0, Morfo2d2OGL.odsuniecieOpisowX);
        }

        [Fact]
        public void Morfo2dGridFollowsStartPlusIndexTimesStepOnEachAxis()
        {
            using (Otwornice f = NowyFormularz())
            {
                Siatka2d(f);

                Assert.Equal("morpho2d", MainOpenGl.typGrafiki);
                Assert.True(Morfo2d2OGL.ustawiac);
                for (int i = 0; i < 2; i++)
                    Assert.Equal(1.1 + 0.1 * i, Morfo2d2.opisyX[i], 9);
                for (int j = 0; j < 3; j++)
                    Assert.Equal(1 + 0.2 * j, Morfo2d2.opisyY[j], 9);
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        Parametry2d p = Morfo2d2.parametry2d[i, j];
                        // GF maps to startRadius, so i = 1 gives 1.2. Ky maps to startKy, so j = 2
                        // gives 1.4.
                        Assert.Equal(1.1 + 0.1 * i, p.startRadius, 9);
                        Assert.Equal(1 + 0.2 * j, p.startKy, 9);
                        Assert.Equal(0.4, p.startTf);
                        Assert.Equal(1, p.startKx);
                        Assert.Equal(5, Morfo2d2.komory2d[i, j].Length);
                        // The last chamber (index 4) carries the cell's start radius and Ky.
                        Assert.Equal(p.startRadius, p.parametryKul2d[4].div_radius_length);
                        Assert.Equal(p.startKy, p.parametryKul2d[4].ky);
                    }
            }
        }

        [Fact]
        public void Morfo2dSaveAndLoadRebuildTheSameGridWithItsRotations()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Siatka2d(f);
                Komora2d[,][] przed = Morfo2d2.komory2d;
                // Only rot[1,2] is nonzero, so loading must put 45 back in exactly that cell.
                Morfo2d2OGL.rot = new float[2, 3];//jak drawMorpho2d po Generate
                Morfo2d2OGL.rot[1, 2] = 45;
                SaveLoad2d.saveMorfo2d(plik);

                // The step and chamber count are changed before loading, so the asserted 5 can
                // only come from the file.
                Wpisz(f, "textBox22", "0.5");
                Pole<NumericUpDown>(f, "numericUpDown20").Value = 2;
                Klik(f, "button17");
                Wywolaj(f, "wczytajMorfo2d", plik);

                Assert.False(Morfo2d2OGL.ustawiac);
                Assert.Equal(45, Morfo2d2OGL.rot[1, 2]);
                Assert.Equal(5, Pole<NumericUpDown>(f, "numericUpDown20").Value);
                Assert.Equal("Ky", Pole<ComboBox>(f, "comboBox4").SelectedItem);
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 3; j++)
                        for (int k = 0; k < 5; k++)
                        {
                            Assert.Equal(przed[i, j][k].otwrX, Morfo2d2.komory2d[i, j][k].otwrX, 4);
                            Assert.Equal(przed[i, j][k].otwrY, Morfo2d2.komory2d[i, j][k].otwrY, 4);
                        }
            }
            File.Delete(plik);
        }
    }
}
