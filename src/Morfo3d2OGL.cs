/*
 * Draws a grid of 3D chamber models with OpenGL through GLUT and handles keyboard and mouse input
 * for that view. drawMorpho3d gives each grid position a cell, labels the columns and rows, and
 * draws each cell's chambers under that cell's rotation in rot. The input callbacks only change
 * shared static state (eye, spacing, label gaps, rotations, selection), which the next draw reads.
 * A left click reuses drawMorpho3d in a picking mode that paints each cell in a colour encoding
 * its indices. It then reads the pixel under the cursor and, on a match, switches to showing that
 * one cell highlighted.
 */
using Tao.OpenGl;

using Tao.FreeGlut;

using System.Windows.Forms;
namespace Otwornice
{
    public class Morfo3d2OGL
    {
        /// <summary>
        /// When true, the next drawMorpho3d rebuilds rot with every cell at 90, 180, 90 degrees.
        /// The draw then clears the flag, so later draws keep the rotations the mouse has changed.
        /// </summary>
        public static bool ustawiac = true;//Jakby była jakas potrzeba zeby to wartosci zmieniac
        /// <summary>
        /// Window for the selected cell; the space key disposes it and replaces it with one for
        /// przestrzenDoPokazania.
        /// </summary>
        public static ZmianaPojMorfo zmianaPojMorfo = new ZmianaPojMorfo(new Srodek(0, 0));
        public static bool okno = false;

        /// <summary>
        /// Grid cell (X column, Y row) chosen by a pick click and moved by the arrow keys; it is
        /// only read while wyswietlaniePojedyncze is true.
        /// </summary>
        public static Srodek przestrzenDoPokazania;
        /// <summary>
        /// True once a click has picked a cell: the draw then greys the other cells, the arrows
        /// move the selection and plain left drags rotate only that cell.
        /// </summary>
        public static bool wyswietlaniePojedyncze;

        /// <summary>
        /// While true, drawMorpho3d paints flat index-coded colours and skips the buffer swap, so
        /// glutMouse can read which cell is under the cursor.
        /// </summary>
        private static bool testowaniePicka = false;

        /// <summary>
        /// Translation applied to the whole scene. eye[2] is the depth and is kept at or below -15;
        /// the middle mouse button pans eye[0] and eye[1].
        /// </summary>
        public static double[] eye = { 0, 0, -60 };
        /// <summary>
        /// Distance in world units between neighbouring cell centres; the keyboard keeps both
        /// values at least 1.
        /// </summary>
        public static int odsuniecieX = 10;
        public static int odsuniecieY = 10;
        /// <summary>
        /// Extra gap, changed in 0.5 steps, between the grid and its column and row labels.
        /// </summary>
        public static double odsuniecieOpisowX = 0;
        public static double odsuniecieOpisowY = 0;

        /// <summary>
        /// Drag mode set on button press: 7 is shift+left and rotates every cell, 1 is left and
        /// rotates the selected cell, 2 is right and zooms, 5 is middle and pans, -1 is none.
        /// </summary>
        private static int mButton = -1;
        private static int mOldY, mOldX;

        /// <summary>
        /// Rotation of each cell in degrees, indexed [column, row].
        /// </summary>
        public static Rotacje[,] rot = new Rotacje[Morfo3d2.osX, Morfo3d2.osY];

        /// <summary>
        /// Cell centres, rebuilt on every draw from the current spacing.
        /// </summary>
        public static Srodek[,] srodki;

        /// <summary>
        /// Funkcja rysująca 3d
        /// </summary>
        public static void drawMorpho3d()
        {
            // The six clip planes are switched off and six form checkboxes cleared, so the plane
            // equations loaded below do not cut the models.
            Gl.glDisable(Gl.GL_CLIP_PLANE0);
            Gl.glDisable(Gl.GL_CLIP_PLANE1);
            Gl.glDisable(Gl.GL_CLIP_PLANE2);
            Gl.glDisable(Gl.GL_CLIP_PLANE3);
            Gl.glDisable(Gl.GL_CLIP_PLANE4);
            Gl.glDisable(Gl.GL_CLIP_PLANE5);
            MainOpenGl.formularz.checkBox1.Checked = false;
            MainOpenGl.formularz.checkBox2.Checked = false;
            MainOpenGl.formularz.checkBox3.Checked = false;
            MainOpenGl.formularz.checkBox10.Checked = false;
            MainOpenGl.formularz.checkBox11.Checked = false;
            MainOpenGl.formularz.checkBox12.Checked = false;
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glEnable(Gl.GL_TEXTURE_2D);
            
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glPushMatrix();
            Gl.glTranslated(eye[0], eye[1], eye[2]);

            Gl.glRotatef(0, 1, 0, 0);
            Gl.glRotatef(0, 0, 1, 0);
            Gl.glRotatef(0, 0, 0, 1);

            Gl.glClipPlane(Gl.GL_CLIP_PLANE0, Generate3dOGL.eqnx);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE1, Generate3dOGL.eqny);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE2, Generate3dOGL.eqnz);

            if (ustawiac)
            {
                rot = new Rotacje[Morfo3d2.osX, Morfo3d2.osY];
                for (int x = 0; x < Morfo3d2.osX; ++x)
                {
                    for (int y = 0; y < Morfo3d2.osY; ++y)
                    {
                        rot[x, y] = new Rotacje(90, 180, 90);
                    }
                }
            }

            // Labels are drawn white with lighting and texturing off; both are switched back on
            // before the cells are drawn.
            Gl.glColor3ub(255, 255, 255);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glDisable(Gl.GL_LIGHTING);

            // Column labels start half the grid left of the origin (osX / 2 is integer division)
            // and sit one row above the top row, raised further by odsuniecieOpisowY. For example,
            // osX 5 and spacing 10 give x = -21, -11, -1, 9, 19, one unit left of each cell
            // centre.
            double posX = (-(Morfo3d2.osX / 2) * odsuniecieX - 1);
            double posY = (Morfo3d2.osY / 2) * odsuniecieY + odsuniecieOpisowY + odsuniecieY;
            
            for (int x = 0; x < Morfo3d2.osX; ++x)
            {
                Gl.glRasterPos3d(posX, posY, 0);
                Glut.glutBitmapString(Glut.GLUT_BITMAP_HELVETICA_18, "" + Morfo3d2.opisyX[x]);

                posX += odsuniecieX;// do końca aparatury
            }

            // Row labels sit one column left of the first column, pushed further left by
            // odsuniecieOpisowX, and run downward from the top row's y.
            posX = (-(Morfo3d2.osX / 2) * odsuniecieX - odsuniecieOpisowX - odsuniecieX);
            posY = ((Morfo3d2.osY / 2) * odsuniecieY);
            
            for (int y = 0; y < Morfo3d2.osY; ++y)
            {
                Gl.glRasterPos3d(posX, posY, 0);
                Glut.glutBitmapString(Glut.GLUT_BITMAP_HELVETICA_18, "" + Morfo3d2.opisyY[y]);

                posY -= odsuniecieY;// do końca aparatury
            }
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glEnable(Gl.GL_TEXTURE_2D);
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, Generate3dOGL.texture[0]);//changeTexture() wczytywal teksture i przerysowywal widok bez konca

            // Row y = 0 is the top row: with osY 3 and odsuniecieY 10 the rows sit at y = 10, 0
            // and -10. This is why the up arrow decreases the selected row.
            srodki = new Srodek[Morfo3d2.osX, Morfo3d2.osY];
            double tmpX = -(Morfo3d2.osX / 2) * odsuniecieX;
            double tmpY = (Morfo3d2.osY / 2) * odsuniecieY;
            for (int y = 0; y < Morfo3d2.osY; ++y)
            {
                for (int x = 0; x < Morfo3d2.osX; ++x)
                {
                    srodki[x, y] = new Srodek(tmpX, tmpY);
                    tmpX += odsuniecieX;
                }
                tmpY -= odsuniecieY;
                tmpX = -(Morfo3d2.osX / 2) * odsuniecieX;
            }

            for (int x = 0; x < Morfo3d2.osX; ++x)
            {
                for (int y = 0; y < Morfo3d2.osY; ++y)
                {
                    // Each cell gets its own matrix: move to its centre, then rotate about X, Y
                    // and Z in that order using rot. Chamber coordinates therefore stay relative
                    // to the cell.
                    Gl.glPushMatrix();
                    Gl.glTranslated(srodki[x, y].X, srodki[x, y].Y, 0);
                    Gl.glRotatef((float)rot[x, y].X, 1, 0, 0);
                    Gl.glRotatef((float)rot[x, y].Y, 0, 1, 0);
                    Gl.glRotatef((float)rot[x, y].Z, 0, 0, 1);
                    // Draws liczba_kul chambers for this cell, each as a chamber shape around its
                    // centre plus a small sphere at its opening with radius promien / 17.
                    for (int k = 0; k < Morfo3d2.parametry3d[x, y].liczba_kul; ++k)
                    {
                        {
                            if (!testowaniePicka)
                            {
                                // In single view only the selected cell is lit and textured, and
                                // the rest are drawn unlit in grey. Lighting and texturing are
                                // switched on again each time the loop reaches the selected cell.
                                if (wyswietlaniePojedyncze)
                                {
                                    if (przestrzenDoPokazania.X == x && przestrzenDoPokazania.Y == y)
                                    {
                                        Gl.glEnable(Gl.GL_LIGHTING);
                                        Gl.glEnable(Gl.GL_TEXTURE_2D);
                                    }
                                    else
                                    {
                                        Gl.glDisable(Gl.GL_LIGHTING); Gl.glColor3d(0.5, 0.5, 0.5);
                                    }
                                    GeneracjaSfer3D.drawchamb(Morfo3d2.komory3d[x, y][k].points, Morfo3d2.komory3d[x, y][k].srodekX, Morfo3d2.komory3d[x, y][k].srodekY, Morfo3d2.komory3d[x, y][k].srodekZ);
                                    GeneracjaSfer3D.drawSphere(Morfo3d2.komory3d[x, y][k].otwrX, Morfo3d2.komory3d[x, y][k].otwrY, Morfo3d2.komory3d[x, y][k].otwrZ, Morfo3d2.komory3d[x, y][k].promien / 17f);
                                }
                                else
                                {
                                    GeneracjaSfer3D.drawchamb(Morfo3d2.komory3d[x, y][k].points, Morfo3d2.komory3d[x, y][k].srodekX, Morfo3d2.komory3d[x, y][k].srodekY, Morfo3d2.komory3d[x, y][k].srodekZ);
                                    GeneracjaSfer3D.drawSphere(Morfo3d2.komory3d[x, y][k].otwrX, Morfo3d2.komory3d[x, y][k].otwrY, Morfo3d2.komory3d[x, y][k].otwrZ, Morfo3d2.komory3d[x, y][k].promien / 17f);
                                }
                                
                            }
                            else
                            {
                                // Picking colour is red 100, green column + 1 and blue row + 1, so
                                // glutMouse can decode the cell from one pixel. Lighting,
                                // texturing and white colour are restored after each chamber.
                                Gl.glDisable(Gl.GL_LIGHTING);
                                Gl.glDisable(Gl.GL_TEXTURE_2D);
                                Gl.glColor3ub(100, (byte)(x + 1), (byte)(y + 1));
                                GeneracjaSfer3D.drawchamb(Morfo3d2.komory3d[x, y][k].points, Morfo3d2.komory3d[x, y][k].srodekX, Morfo3d2.komory3d[x, y][k].srodekY, Morfo3d2.komory3d[x, y][k].srodekZ);
                                Gl.glEnable(Gl.GL_LIGHTING);
                                Gl.glEnable(Gl.GL_TEXTURE_2D);
                                Gl.glColor3ub(255, 255, 255);
                            }
                        }

                    }
                    Gl.glPopMatrix();
                }
            }

            Gl.glPopMatrix();
            // Clearing ustawiac here stops the default rotations from being applied again on later
            // draws.
            ustawiac = false;

            Gl.glFlush();
            // In picking mode the coded frame stays in the back buffer and is never shown.
            if (!testowaniePicka)
                Glut.glutSwapBuffers();
        }

        /// <summary>
        /// Called on window resize. It makes the viewport fill the window, sets a 45 degree
        /// perspective with the window's aspect ratio and a depth range of 1 to 300, and resets the
        /// modelview matrix.
        /// </summary>
        public static void reshape3d(int w, int h)
        {
            Gl.glViewport(0, 0, w, h);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Glu.gluPerspective(45.0, (float)w / h, 1.0, 300.0);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
        }

        /// <summary>
        /// Page up and page down move the scene 2 units nearer or further. The arrows move the
        /// selected cell one step within 0..osX-1 and 0..osY-1, and do nothing outside single view.
        /// For example, eye[2] = -16 plus page up gives -14, which is clamped back to -15.
        /// </summary>
        public static void special(int key, int x, int y)
        {
            switch (key)
            {
                case Glut.GLUT_KEY_PAGE_UP:
                    eye[2] += 2.0;
                    break;
                case Glut.GLUT_KEY_PAGE_DOWN:
                    eye[2] -= 2.0;
                    break;
                case Glut.GLUT_KEY_LEFT:
                    if (wyswietlaniePojedyncze)
                    {
                        if (--przestrzenDoPokazania.X < 0)
                            przestrzenDoPokazania.X = 0;
                    }
                    break;
                case Glut.GLUT_KEY_RIGHT:
                    if (wyswietlaniePojedyncze)
                    {
                        if (++przestrzenDoPokazania.X > Morfo3d2.osX - 1)
                            przestrzenDoPokazania.X = Morfo3d2.osX - 1;
                    }
                    break;
                case Glut.GLUT_KEY_UP:
                    if (wyswietlaniePojedyncze)
                    {
                        if (--przestrzenDoPokazania.Y < 0)
                            przestrzenDoPokazania.Y = 0;
                    }
                    break;
                case Glut.GLUT_KEY_DOWN:
                    if (wyswietlaniePojedyncze)
                    {
                        if (++przestrzenDoPokazania.Y > Morfo3d2.osY - 1)
                            przestrzenDoPokazania.Y = Morfo3d2.osY - 1;
                    }
                    break;
            }
            if (eye[2] > -15)
                eye[2] = -15;
        }

        /// <summary>
        /// The handled key codes leave single view, widen or narrow the label gaps by 0.5 (never
        /// below 0), change cell spacing by 1 (never below 1), open the screenshot save dialog, or
        /// open the window for the selected cell.
        /// </summary>
        public static void keyboard(byte key, int x, int y)
        {
            switch (key)
            {
                
                case 27:
                    wyswietlaniePojedyncze = false;
                    break;
                case 39:
                    odsuniecieOpisowX += 0.5;
                    break;
                case 47:
                    odsuniecieOpisowY += 0.5;
                    break;
                case 46:
                    if (odsuniecieOpisowY > 0) odsuniecieOpisowY -= 0.5;
                    break;
                case 92:
                    if (odsuniecieOpisowX > 0)odsuniecieOpisowX -= 0.5;
                    break;
                case 61:
                    if (odsuniecieX > 1) odsuniecieX--;
                    break;
                case 45:
                    odsuniecieX++;
                    break;
                case 93:
                    odsuniecieY++;
                    break;
                case 91:
                    if (odsuniecieY > 1) odsuniecieY--;
                    break;
                case 115:
                    // The default file name is LanguageStrings.zrzut plus the shot number padded
                    // to two digits: 7 gives 07, while 12 stays 12.
                    MainOpenGl.formularz.saveFileDialog2.FileName = LanguageStrings.zrzut + (MainOpenGl.formularz.numerZrzutu < 10 ? "0" + MainOpenGl.formularz.numerZrzutu : "" + MainOpenGl.formularz.numerZrzutu);
                    MainOpenGl.formularz.saveFileDialog2.ShowDialog();
                    break;
                case 32:
                    // Only in single view: the previous window is disposed before a new one is
                    // shown for the current selection.
                    if (wyswietlaniePojedyncze)
                    {
                        zmianaPojMorfo.Dispose();
                        zmianaPojMorfo = new ZmianaPojMorfo(przestrzenDoPokazania);
                        zmianaPojMorfo.Show();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Records the press position for glutMotion and chooses the drag mode. The shift test is
        /// an exact match, so shift combined with another modifier falls through to the plain
        /// left-click path.
        /// </summary>
        public static void glutMouse(int button, int state, int x, int y)
        {
            if (state == Glut.GLUT_DOWN)
            {
                mOldX = x; mOldY = y;
                switch (button)
                {
                    case Glut.GLUT_LEFT_BUTTON:
                        if (Glut.glutGetModifiers() == Glut.GLUT_ACTIVE_SHIFT) mButton = 7;
                        else
                        {
                            // Picking happens only outside single view. It redraws with index
                            // colours, reads the one pixel under the cursor, and looks for the
                            // cell whose column + 1 and row + 1 equal that pixel's green and blue
                            // bytes.
                            if (!wyswietlaniePojedyncze)
                            {
                                testowaniePicka = true;
                                drawMorpho3d();
                                int[] viewport = new int[4];
                                Gl.glGetIntegerv(Gl.GL_VIEWPORT, viewport);
                                byte[] pixels = new byte[3];
                                // GLUT gives y from the top of the window while GL reads rows from
                                // the bottom, hence viewport[3] - y. For example, a height of 600
                                // and y of 100 read row 500.
                                Gl.glReadPixels(x, viewport[3] - y, 1, 1, Gl.GL_RGB, Gl.GL_UNSIGNED_BYTE, pixels);

                                bool znaleziono = false;
                                for (int i = 0; i < Morfo3d2.osX; ++i)
                                {
                                    for (int j = 0; j < Morfo3d2.osY; ++j)
                                    {
                                        if ((byte)(i + 1) == pixels[1] && (byte)(j + 1) == pixels[2])
                                        {
                                            testowaniePicka = false;
                                            przestrzenDoPokazania = new Srodek(i, j);
                                            wyswietlaniePojedyncze = true;
                                            znaleziono = true;
                                            break;
                                        }
                                    }
                                    if (znaleziono)
                                        break;
                                }
                                // A normal redraw follows whether or not a cell was hit, replacing
                                // the coded frame.
                                testowaniePicka = false;
                                drawMorpho3d();
                            }
                            // This is set even right after picking, so a drag that continues from
                            // this click rotates the newly selected cell.
                            mButton = 1;
                        }
                        break;
                    case Glut.GLUT_RIGHT_BUTTON:
                        mButton = 2;
                        break;
                    case Glut.GLUT_MIDDLE_BUTTON:
                        mButton = 5;
                        break;
                }
            }
            else if (state == Glut.GLUT_UP) mButton = -1;

        }

        /// <summary>
        /// Each event applies the change since the previous event and then stores the new position,
        /// so movements add up step by step.
        /// </summary>
        public static void glutMotion(int x, int y)
        {


            // Vertical movement turns about X and horizontal movement about Y, one degree per
            // pixel: moving down 5 pixels adds 5 to X.
            if (mButton == 7)
            {
                for (int i = 0; i < Morfo3d2.osY; ++i)
                {
                    for (int j = 0; j < Morfo3d2.osX; ++j)
                    {
                        rot[j, i].X -= mOldY - y;
                        rot[j, i].Y -= mOldX - x;
                        clamp(rot[j, i]);
                    }
                }
            }
            if (mButton == 1 && wyswietlaniePojedyncze)
            {
                rot[(int)przestrzenDoPokazania.X, (int)przestrzenDoPokazania.Y].X -= mOldY - y;
                rot[(int)przestrzenDoPokazania.X, (int)przestrzenDoPokazania.Y].Y -= mOldX - x;
                clamp(rot[(int)przestrzenDoPokazania.X, (int)przestrzenDoPokazania.Y]);
            }

            // A right drag zooms 0.25 units per pixel, with moving up bringing the scene nearer
            // but still stopping at -15. A middle drag pans 0.1 units per pixel.
            if (mButton == 2)
            {
                eye[2] += (mOldY - y) * (0.25f);
                if (eye[2] > -15)
                {
                    eye[2] = -15;
                }
            }
            else if (mButton == 5)
            {
                eye[0] -= (mOldX - x) * 0.1f;
                eye[1] += (mOldY - y) * 0.1f;
            }

            mOldX = x; mOldY = y;
        }

        /// <summary>
        /// Any angle beyond ±360 degrees is reset to 0 rather than wrapped: 361 becomes 0, while
        /// 360 is kept.
        /// </summary>
        public static void clamp(Rotacje v)
        {
            if (v.X > 360.0 || v.X < -360.0f) v.X = 0;
            if (v.Y > 360.0 || v.Y < -360.0f) v.Y = 0;
            if (v.Z > 360.0 || v.Z < -360.0f) v.Z = 0;
        }
    }
}
