/*
 * Draws a flat chamber model with OpenGL and GLUT, and turns mouse and key events into view
 * changes. Static fields carry state between the callbacks. glutMouse records which button is held
 * and where the pointer was. glutMotion turns each move into a pan, zoom or rotation step. draw2d
 * applies rot when it renders the shared komory array. Page Up and Page Down also resize viewSize,
 * and one key opens the screenshot save dialog.
 */
using Tao.OpenGl;
using Tao.FreeGlut;

namespace Otwornice
{
    public class Generate2dOGL
    {
        /// <summary>
        /// Pan offset in x and y, moved by middle-button drags at 0.02 units per pixel.
        /// </summary>
        public static double[] viewCenter = new double[] { 0, 0 };
        /// <summary>
        /// Both entries always change together and are held between 2 and 800 by special and
        /// glutMotion.
        /// </summary>
        public static double[] viewSize = new double[] { 20, 20 };
        /// <summary>
        /// Degrees about the z axis applied by draw2d; left drags change it and clamp resets it to
        /// 0 beyond plus or minus 360.
        /// </summary>
        public static float rot = 90;

        public static void draw2d(Parametry2d parametry2d)
        {
            // All six clip planes are turned off and six form checkboxes are cleared before
            // drawing, so no clip plane left enabled by other rendering cuts the flat model.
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
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glDisable(Gl.GL_LIGHTING);
            // The push keeps the rot rotation local to this frame; the matching pop at the end
            // stops it from piling up across redraws.
            Gl.glPushMatrix();
            Gl.glRotatef(rot, 0f, 0f, 1f);
            // Walks from index liczba_kul-1 down to 0, so every komory entry below liczba_kul must
            // be set and liczba_kul must not exceed MAX_SPHERES. Each outline is drawn, then its
            // otwrX/otwrY point as a 4-pixel blue dot, and colour and size go back to white and 1
            // for the next chamber.
            for (int licznik = parametry2d.liczba_kul - 1; licznik >= 0; licznik--)
            {
                GeneracjaOkregow2d.drawchamb(komory[licznik].points);
                Gl.glPointSize(4);
                Gl.glColor3d(0.0, 0.0, 1.0);
                Gl.glBegin(Gl.GL_POINTS);
                Gl.glVertex2f(komory[licznik].otwrX, komory[licznik].otwrY);
                Gl.glEnd();
                Gl.glColor3d(1.0, 1.0, 1.0);
                Gl.glPointSize(1);
            }

            if (Parametry2d.path)//rysowanie scierzki
            {
                GeneracjaOkregow2d.drawPath(parametry2d.liczba_kul, komory);
            }
            // Flush and swap come before colour and lighting are restored, so later rendering
            // starts with lighting on again.
            Gl.glFlush();
            Glut.glutSwapBuffers();
            Gl.glColor3d(1.0, 1.0, 1.0);
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glPopMatrix();
        }

        public static void reshape(int w, int h)
        {
            Gl.glViewport(0, 0, w, h);
        }

        /// <summary>
        /// Page Up shrinks both sizes by 1 and Page Down grows them, then the result is held to
        /// 2..800; for example 2.5 minus 1 gives 1.5, which becomes 2.
        /// </summary>
        public static void special(int key, int x, int y)
        {
            switch (key)
            {
                case Glut.GLUT_KEY_PAGE_UP://minus
                    viewSize[0] -= 1.0;
                    viewSize[1] -= 1.0;
                    break;
                case Glut.GLUT_KEY_PAGE_DOWN://plus
                    viewSize[0] += 1.0;
                    viewSize[1] += 1.0;
                    break;
            }
            if (viewSize[0] < 2)
            {
                viewSize[0] = 2;
                viewSize[1] = 2;
            }
            if (viewSize[0] > 800)
            {
                viewSize[0] = 800;
                viewSize[1] = 800;
            }
        }

        public static void keyboard(byte key, int x, int y)
        {
            switch (key)
            {
                // Key code 115 builds the file name from LanguageStrings.zrzut plus numerZrzutu
                // padded to two digits (7 gives "07", 12 stays "12") and opens the modal save
                // dialog; the counter is not changed here.
                case 115:
                    MainOpenGl.formularz.saveFileDialog2.FileName = LanguageStrings.zrzut + (MainOpenGl.formularz.numerZrzutu < 10 ? "0" + MainOpenGl.formularz.numerZrzutu : "" + MainOpenGl.formularz.numerZrzutu);
                    MainOpenGl.formularz.saveFileDialog2.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// mButton holds the drag mode: 1 rotate, 2 zoom, 3 Ctrl-left, 5 pan, -1 none; mOldX and
        /// mOldY keep the last pointer position.
        /// </summary>
        static int mButton = -1;
        static int mOldY, mOldX;
        public static void glutMouse(int button, int state, int x, int y)
        {
            // A press stores the pointer position so the first motion event measures from it;
            // buttons other than these three leave the previous mode.
            if (state == Glut.GLUT_DOWN)
            {
                mOldX = x;
                mOldY = y;

                switch (button)
                {
                    case Glut.GLUT_LEFT_BUTTON:
                        // The equality test means Ctrl must be the only modifier; Ctrl with Shift
                        // gives mode 1.
                        if (Glut.glutGetModifiers() == Glut.GLUT_ACTIVE_CTRL)
                        {
                            mButton = 3;
                        }
                        else
                        {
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
            else if (state == Glut.GLUT_UP)
                mButton = -1;
        }

        /// <summary>
        /// Each event uses the change since the previous event and then saves x and y, so movement
        /// adds up step by step. Mode 3 matches no branch here, so a Ctrl-left drag only updates
        /// the stored position.
        /// </summary>
        public static void glutMotion(int x, int y)
        {
            if (mButton == 5)    // przesuwanie
            {
                // Moving 10 pixels right gives mOldX - x = -10, so viewCenter[0] drops by 0.2;
                // moving 10 pixels down raises viewCenter[1] by 0.2.
                viewCenter[0] += (mOldX - x) * 0.02;
                viewCenter[1] -= (mOldY - y) * 0.02;
            }

            if (mButton == 2)    // zoom
            {
                // Dragging down 10 pixels adds 3 to both sizes and dragging up shrinks them, then
                // the same 2..800 limits as special apply.
                viewSize[0] -= (mOldY - y) * 0.3;
                viewSize[1] -= (mOldY - y) * 0.3;
                if (viewSize[0] < 2)
                {
                    viewSize[0] = 2;
                    viewSize[1] = 2;
                }
                if (viewSize[0] > 800)
                {
                    viewSize[0] = 800;
                    viewSize[1] = 800;
                }
            }
            if (mButton == 1)    //obroty
            {
                // Dragging down 10 pixels adds 10 degrees to rot.
                rot -= (mOldY - y);
                clamp(ref rot);
            }
            mOldX = x;
            mOldY = y;
        }

        /// <summary>
        /// Resets to 0 instead of wrapping: 365 becomes 0, not 5, so values stay within -360..360.
        /// </summary>
        public static void clamp(ref float v)
        {
            if (v > 360)
                v = 0;
            if (v < -360)
                v = 0;
        }

        /// <summary>
        /// Holds MAX_SPHERES slots that are null until assigned; draw2d reads the first liczba_kul
        /// of them.
        /// </summary>
        public static Komora2d[] komory = new Komora2d[GeneracjaOkregow2d.MAX_SPHERES];
    }
}
