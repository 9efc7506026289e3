/*
 * Checks what the OpenGL view shows by taking screenshots through the form's private
 * saveFileDialog2_FileOk handler and reading the saved image back with System.Drawing. The tests
 * cover the image format chosen by extension and the image size, and the cut in x switched by
 * checkBox1. They also cover wrapping of rotation after a long drag in the 2D views, and a
 * selected texture that colours the model until button7 resets it. Each test first calls Widok, so
 * the single glut window exists and points at the new form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Tao.FreeGlut;
using Xunit;
using static Otwornice.Tests.Pomoc;

namespace Otwornice.Tests
{
    public class WidokTests
    {
        [Fact]
        public void ScreenshotSavesTheViewByTheFilesExtension()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Widok(f);
                Klik(f, "button1");
                // One saved screenshot must raise numerZrzutu by exactly one.
                int numer = f.numerZrzutu;

                // The extension alone picks the format: .png here and .bmp below, both checked
                // through RawFormat.
                f.saveFileDialog2.FileName = plik + ".png";
                Wywolaj(f, "saveFileDialog2_FileOk", f.saveFileDialog2, new CancelEventArgs());
                using (Bitmap obraz = new Bitmap(plik + ".png"))
                {
                    Assert.Equal(ImageFormat.Png, obraz.RawFormat);
                    // The picture must have the glut window's size, and its centre must not be
                    // black, showing the view was really drawn into it.
                    Assert.Equal(Glut.glutGet(Glut.GLUT_WINDOW_WIDTH), obraz.Width);
                    Assert.Equal(Glut.glutGet(Glut.GLUT_WINDOW_HEIGHT), obraz.Height);
                    Assert.NotEqual(Color.FromArgb(0, 0, 0).ToArgb(), obraz.GetPixel(obraz.Width / 2, obraz.Height / 2).ToArgb());
                }
                Assert.Equal(numer + 1, f.numerZrzutu);

                f.saveFileDialog2.FileName = plik + ".bmp";
                Wywolaj(f, "saveFileDialog2_FileOk", f.saveFileDialog2, new CancelEventArgs());
                using (Bitmap obraz = new Bitmap(plik + ".bmp"))
                    Assert.Equal(ImageFormat.Bmp, obraz.RawFormat);
            }
            File.Delete(plik + ".png");
            File.Delete(plik + ".bmp");
            File.Delete(plik);
        }

        [Fact]
        public void CutInXShowsInTheFirstPictureAfterTheToggle()
        {
            string plik = Path.GetTempFileName();
            using (Otwornice f = NowyFormularz())
            {
                Widok(f);
                Klik(f, "button1");
                //liczba jasnych pikseli na zrzucie widoku (zrzut rysuje widok raz)
                int Jasne()
                {
                    f.saveFileDialog2.FileName = plik + ".png";
                    Wywolaj(f, "saveFileDialog2_FileOk", f.saveFileDialog2, new CancelEventArgs());
                    int n = 0;
                    // Every second pixel in each direction is sampled, a quarter of the image; a
                    // pixel with brightness above 0.05 counts as lit.
                    using (Bitmap obraz = new Bitmap(plik + ".png"))
                        for (int x = 0; x < obraz.Width; x += 2)
                            for (int y = 0; y < obraz.Height; y += 2)
                                if (obraz.GetPixel(x, y).GetBrightness() > 0.05)
                                    n++;
                    return n;
                }
                int cale = Jasne();
                Pole<CheckBox>(f, "checkBox1").Checked = true;
                int przeciete = Jasne();
                Pole<CheckBox>(f, "checkBox1").Checked = false;
                // The cut must remove more than 10% of lit pixels; 10000 before allows at most
                // 8999 after, and the message shows both counts.
                Assert.True(przeciete < cale * 0.9, przeciete + " z " + cale);
                // Unchecking must restore exactly the full count, so the cut leaves no trace in
                // the next picture.
                Assert.Equal(cale, Jasne());
            }
            File.Delete(plik + ".png");
            File.Delete(plik);
        }

        [Fact]
        public void LeftDragPastAFullTurnWrapsTheRotationIn2dViews()
        {
            using (Otwornice f = NowyFormularz())
            {
                Widok(f);
                Klik(f, "button8");
                // A 400 pixel drag must leave rot at 0 after wrapping past a full turn.
                Generate2dOGL.glutMouse(Glut.GLUT_LEFT_BUTTON, Glut.GLUT_DOWN, 0, 0);
                Generate2dOGL.glutMotion(0, 400);
                Generate2dOGL.glutMouse(Glut.GLUT_LEFT_BUTTON, Glut.GLUT_UP, 0, 400);
                Assert.Equal(0, Generate2dOGL.rot);

                Klik(f, "button17");
                MainOpenGl.display();
                Morfo2d2OGL.przestrzenDoPokazania = new Srodek(1, 1);//wybrany model
                Morfo2d2OGL.wyswietlaniePojedyncze = true;
                // With single display on, the drag acts on the chosen model's entry rot[1, 1],
                // while rot[0, 1] must read 90 afterwards.
                Morfo2d2OGL.glutMouse(Glut.GLUT_LEFT_BUTTON, Glut.GLUT_DOWN, 0, 400);
                Morfo2d2OGL.glutMotion(0, 0);
                Morfo2d2OGL.glutMouse(Glut.GLUT_LEFT_BUTTON, Glut.GLUT_UP, 0, 0);
                // wyswietlaniePojedyncze is static, so it is turned off again for later tests.
                Morfo2d2OGL.wyswietlaniePojedyncze = false;
                Assert.Equal(0, Morfo2d2OGL.rot[1, 1]);
                Assert.Equal(90, Morfo2d2OGL.rot[0, 1]);
            }
        }

        [Fact]
        public void SelectedTextureColoursTheModelUntilTextureReset()
        {
            string plik = Path.GetTempFileName();
            string tekstura = plik + ".bmp", zrzut = plik + ".png";
            // A solid red 8 by 8 24-bit BMP serves as the texture file.
            using (Bitmap czerwona = new Bitmap(8, 8, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(czerwona))
                    g.Clear(Color.Red);
                czerwona.Save(tekstura, ImageFormat.Bmp);
            }
            using (Otwornice f = NowyFormularz())
            {
                Widok(f);
                Klik(f, "button1");
                //udzial czerwieni w pikselach modelu na zrzucie widoku
                double Czerwien()
                {
                    f.saveFileDialog2.FileName = zrzut;
                    Wywolaj(f, "saveFileDialog2_FileOk", f.saveFileDialog2, new CancelEventArgs());
                    double r = 0, reszta = 0;
                    using (Bitmap obraz = new Bitmap(zrzut))
                        for (int x = 0; x < obraz.Width; x += 4)
                            for (int y = 0; y < obraz.Height; y += 4)
                            {
                                Color c = obraz.GetPixel(x, y);
                                r += c.R;
                                reszta += (c.G + c.B) / 2.0;
                            }
                    // Red share of all sampled colour, r / (r + mean of g and b); pure red gives
                    // 1, and grey gives 0.5.
                    return r / (r + reszta);
                }

                int nazwa = Generate3dOGL.texture[0];
                Generate3dOGL.changeTexture(tekstura);//jak button6 po swoim oknie
                Generate3dOGL.textureName = tekstura;
                // With the red texture, more than 90% of the colour weight must be red.
                Assert.True(Czerwien() > 0.9);

                Klik(f, "button7");
                // button7 must bring back the default texture, dropping the red share under 0.6.
                Assert.True(Czerwien() < 0.6);
                Assert.Equal(nazwa, Generate3dOGL.texture[0]);//ta sama tekstura, nie nowa przy kazdej zmianie
            }
            File.Delete(tekstura);
            File.Delete(zrzut);
            File.Delete(plik);
        }
    }
}
