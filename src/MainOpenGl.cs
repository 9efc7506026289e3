using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.FreeGlut;

namespace Otwornice
{
    /// <summary>
    /// Start programu: glowne okno (formularz) i okno widoku GLUT/OpenGL.
    /// </summary>
    public class MainOpenGl
    {
        public static Otwornice formularz;
        /// <summary>
        /// Only these four values are handled. Any other value makes display draw nothing and every
        /// input handler do nothing.
        /// </summary>
        public static string typGrafiki = "3d";//"3d", "2d", "morpho3d", "morpho2d"
        /// <summary>
        /// Setting changed asks for a redraw; the next timer tick clears it and posts the
        /// redisplay.
        /// </summary>
        public static bool changed = false;//widok do przerysowania

        /// <summary>
        /// Re-entrancy guard for petla. A GLUT handler run from glutMainLoopEvent can open a modal
        /// dialog (the 's' key), which keeps pumping messages and firing the timer. Without the
        /// guard glutMainLoopEvent would be entered again from inside itself.
        /// </summary>
        private static bool wPetli = false;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string plik, int tryb);
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr biblioteka, string nazwa);

        /// <summary>
        /// Windows Forms dialogs such as the save dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The cosine and sine tables are filled before anything can be drawn.
            GeneracjaSfer3D.wypelnij_cos_i_sin();
            LanguageInit.loadLanguagePack();
            formularz = new Otwornice();
            formularz.Show();

            // GLUT starts after the form is shown, so formularz.Width is known and the view opens
            // 20 pixels to the right of the form.
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_DOUBLE | Glut.GLUT_RGB | Glut.GLUT_DEPTH);
            Glut.glutInitWindowSize(600, 600);
            Glut.glutInitWindowPosition(formularz.Width + 20, 0);
            Glut.glutCreateWindow(LanguageStrings.title);
            //freeglut poza Windows zna czcionke po adresie symbolu, nie po numerze 8
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                typeof(Glut).GetField("GLUT_BITMAP_HELVETICA_18").SetValue(null, dlsym(dlopen("libglut.so.3.12", 1), "glutBitmapHelvetica18"));
            // GL state can only be prepared once glutCreateWindow has made a context current.
            Generate3dOGL.prepareEnvironment3d();

            Glut.glutDisplayFunc(display);
            Glut.glutReshapeFunc(reshape);
            Glut.glutMouseFunc(mouse);
            Glut.glutMotionFunc(motion);
            Glut.glutKeyboardFunc(keyboard);
            Glut.glutSpecialFunc(special);

            // glutMainLoop would block Application.Run. Instead a 20 ms timer (about 50 ticks per
            // second) runs one round of GLUT events on the form's thread.
            Timer zegar = new Timer();
            zegar.Interval = 20;
            zegar.Tick += new EventHandler(petla);
            zegar.Start();
            Application.Run(formularz);
        }

        //zdarzenia GLUT obslugiwane w petli okna glownego
        private static void petla(object sender, EventArgs e)
        {
            if (wPetli)//okno dialogowe otwarte z widoku
                return;
            wPetli = true;
            if (changed)
            {
                changed = false;
                Glut.glutPostRedisplay();
            }
            Glut.glutMainLoopEvent();
            wPetli = false;
        }

        public static void display()
        {
            int w = Glut.glutGet(Glut.GLUT_WINDOW_WIDTH);
            int h = Glut.glutGet(Glut.GLUT_WINDOW_HEIGHT);
            // Each mode resets its own projection every frame because all four share one window
            // and leave different matrices behind.
            switch (typGrafiki)
            {
                case "3d":
                    Gl.glEnable(Gl.GL_DEPTH_TEST);
                    Morfo3d2OGL.reshape3d(w, h);
                    Generate3dOGL.drawAll3d(formularz.parametry3d);
                    break;
                case "morpho3d":
                    Gl.glEnable(Gl.GL_DEPTH_TEST);
                    Morfo3d2OGL.reshape3d(w, h);
                    Morfo3d2OGL.drawMorpho3d();
                    break;
                case "2d":
                    rzut2d(Generate2dOGL.viewCenter, Generate2dOGL.viewSize, w, h);
                    Generate2dOGL.draw2d(formularz.parametry2d);
                    break;
                case "morpho2d":
                    rzut2d(Morfo2d2OGL.viewCenter, Morfo2d2OGL.viewSize, w, h);
                    Morfo2d2OGL.drawMorpho2d();
                    break;
            }
        }

        //rzut prostokatny trybow 2d: srodek i rozmiar widoku
        private static void rzut2d(double[] srodek, double[] rozmiar, int w, int h)
        {
            // Only the horizontal extent scales with the window shape. For example, centre (0,0),
            // size 60 and an 800×600 window give x from -40 to 40 and y from -30 to 30.
            double proporcja = (double)w / h;
            Gl.glDisable(Gl.GL_DEPTH_TEST);
            Gl.glDisable(Gl.GL_TEXTURE_2D);
            Gl.glViewport(0, 0, w, h);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Gl.glOrtho(srodek[0] - rozmiar[0] * proporcja / 2, srodek[0] + rozmiar[0] * proporcja / 2,
                srodek[1] - rozmiar[1] / 2, srodek[1] + rozmiar[1] / 2, -1, 1);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
        }

        /// <summary>
        /// Each GLUT callback routes to the module of the current mode and then requests a
        /// redisplay.
        /// </summary>
        private static void reshape(int w, int h)
        {
            if (typGrafiki == "3d") Generate3dOGL.reshape3d(w, h);
            if (typGrafiki == "2d") Generate2dOGL.reshape(w, h);
            if (typGrafiki == "morpho3d") Morfo3d2OGL.reshape3d(w, h);
            if (typGrafiki == "morpho2d") Morfo2d2OGL.reshape(w, h);
            Glut.glutPostRedisplay();
        }

        private static void mouse(int button, int state, int x, int y)
        {
            if (typGrafiki == "3d") Generate3dOGL.glutMouse(button, state, x, y);
            if (typGrafiki == "2d") Generate2dOGL.glutMouse(button, state, x, y);
            if (typGrafiki == "morpho3d") Morfo3d2OGL.glutMouse(button, state, x, y);
            if (typGrafiki == "morpho2d") Morfo2d2OGL.glutMouse(button, state, x, y);
            Glut.glutPostRedisplay();
        }

        private static void motion(int x, int y)
        {
            if (typGrafiki == "3d") Generate3dOGL.glutMotion(x, y);
            if (typGrafiki == "2d") Generate2dOGL.glutMotion(x, y);
            if (typGrafiki == "morpho3d") Morfo3d2OGL.glutMotion(x, y);
            if (typGrafiki == "morpho2d") Morfo2d2OGL.glutMotion(x, y);
            Glut.glutPostRedisplay();
        }

        public static void keyboard(byte key, int x, int y)
        {
            if (typGrafiki == "3d") Generate3dOGL.keyboard(key, x, y);
            if (typGrafiki == "2d") Generate2dOGL.keyboard(key, x, y);
            if (typGrafiki == "morpho3d") Morfo3d2OGL.keyboard(key, x, y);
            if (typGrafiki == "morpho2d") Morfo2d2OGL.keyboard(key, x, y);
            Glut.glutPostRedisplay();
        }

        private static void special(int key, int x, int y)
        {
            if (typGrafiki == "3d") Generate3dOGL.special(key, x, y);
            if (typGrafiki == "2d") Generate2dOGL.special(key, x, y);
            if (typGrafiki == "morpho3d") Morfo3d2OGL.special(key, x, y);
            if (typGrafiki == "morpho2d") Morfo2d2OGL.special(key, x, y);
            Glut.glutPostRedisplay();
        }
    }
}
