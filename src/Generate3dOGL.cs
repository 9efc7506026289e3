/*
 * Renders the chamber models in 3D with OpenGL and GLUT and handles mouse and keyboard input for
 * them, all through static state shared by every method. prepareEnvironment3d must run first: it
 * loads the textures and sets up lighting, depth testing and the default light flags. drawAll3d
 * then rebuilds each frame from the shared fields: the camera eye, the rotation angles, the light
 * flags and colours, and the six clip-plane equations. draw3d draws the first liczba_kul entries
 * of komory. The input callbacks only change those shared fields, so their effect shows on the
 * next draw.
 */
using Tao.OpenGl;
using Tao.FreeGlut;
using System.Drawing;
using System.Drawing.Imaging;

namespace Otwornice
{
    public class Generate3dOGL
    {
        /// <summary>
        /// Bitmap file loaded into texture slot 0 at startup and by the parameterless
        /// changeTexture.
        /// </summary>
        public static string textureName = Otwornice.homeDir + "/texture.bmp";
        static string holeTexture = Otwornice.homeDir + "/hole.bmp";
        public static double oddalenie = 0.0;

        public static bool light0,light1,light2;
        public static float intensity; // = 0.5

        static int mOldY, mOldX, mButton = -1;

        /// <summary>
        /// Camera position; gluLookAt always aims it at the origin with +Y up, so eye[2] works as
        /// the zoom distance.
        /// </summary>
        public static float[] eye = { 0.0f, 0.0f, 7.0f };
        /// <summary>
        /// Model rotation in degrees about X, Y and Z, applied in that order after the camera
        /// transform.
        /// </summary>
        public static float[] rot = { 90f, 180f, 90f };

        /// <summary>
        /// OpenGL texture names by slot; 0 means no name has been generated yet for that slot.
        /// </summary>
        public static int[] texture = new int[GeneracjaSfer3D.MAX_TEXTURES];
        public static int currentTex;

        /// <summary>
        /// Clip planes keep points where a*x + b*y + c*z + d &gt;= 0, so eqnx {1,0,0,0} keeps x
        /// &gt;= 0; the keyboard handler moves d in steps of 0.1.
        /// </summary>
        public static double[] eqnx = { 1.0, 0.0, 0.0, 0.0 };
        public static double[] eqny = { 0.0, 1.0, 0.0, 0.0 };
        public static double[] eqnz = { 0.0, 0.0, 1.0, 0.0 };

        /// <summary>
        /// Opposite-facing planes: eqnx2 keeps -0.5x + 0.2 &gt;= 0, that is x &lt;= 0.4; with plane
        /// 0 this leaves a slab between the two planes.
        /// </summary>
        public static double[] eqnx2 = { -0.5, 0.0, 0.0, 0.2 };
        public static double[] eqny2 = { 0.0, -0.5, 0.0, 0.2 };
        public static double[] eqnz2 = { 0.0, 0.0, -0.5, 0.2 };

        /// <summary>
        /// The fourth component is 0, so OpenGL treats each light as directional, shining from this
        /// direction.
        /// </summary>
        public static float[] lightPos0 = { -70.0f, 20.0f, 90.0f, 0.0f };
        public static float[] lightPos1 = { 70.0f, 30.0f, 90.0f, 0.0f };
        public static float[] lightPos2 = { 0f, 40f, 100f, 0f };
         
        public static float[] lightColor0 = { 0.5f, 0.5f, 0.5f, 1.0f };
        public static float[] lightColor1 = { 0.5f, 0.5f, 0.5f, 1.0f };
        public static float[] lightColor2 = { 0.5f, 0.5f, 0.5f, 1.0f };

        public static Komora3d[] komory = new Komora3d[GeneracjaSfer3D.MAX_SPHERES];

        public static void  changeTexture(string texName)
        {
            loadTexture(0, texName);
            Glut.glutPostRedisplay();
        }

        public static void changeTexture()
        {
            loadTexture(0, textureName);
            Glut.glutPostRedisplay();
        }

        /// <summary>
        /// Reuses the texture name already stored in the slot and only replaces its image. A 32-bit
        /// ARGB bitmap is uploaded with alpha; any other format is converted to 24-bit RGB by
        /// LockBits. GDI+ stores pixels as BGR(A), hence the BGR/BGRA upload formats.
        /// </summary>
        public static void loadTexture(int gdzie, string nazwa)
        {
           Bitmap image1 = new Bitmap(nazwa);
           // Rotate180 combined with FlipX is a vertical flip, so the rows go bottom-up as OpenGL
           // texture coordinates expect.
           image1.RotateFlip(RotateFlipType.Rotate180FlipX);
           currentTex = gdzie;
           if (texture[gdzie] == 0)//nazwa tekstury raz, potem tylko nowy obraz
               Gl.glGenTextures(1, out texture[gdzie]);
           Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture[currentTex]);

           BitmapData bitmapdata;

           if (image1.PixelFormat == PixelFormat.Format32bppArgb)
           {
               bitmapdata = image1.LockBits(new Rectangle(0, 0, image1.Width, image1.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

               Glu.gluBuild2DMipmaps(Gl.GL_TEXTURE_2D, 4, image1.Width, image1.Height, Gl.GL_BGRA_EXT, Gl.GL_UNSIGNED_BYTE, bitmapdata.Scan0);
               image1.UnlockBits(bitmapdata);
           }
           else
           {
               bitmapdata = image1.LockBits(new Rectangle(0, 0, image1.Width, image1.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

               Glu.gluBuild2DMipmaps(Gl.GL_TEXTURE_2D, 3, image1.Width, image1.Height, Gl.GL_BGR_EXT, Gl.GL_UNSIGNED_BYTE, bitmapdata.Scan0);
               image1.UnlockBits(bitmapdata);
           }
          image1.Dispose();
        }

        public static void drawAll3d(Parametry3d parametry3d)
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glLoadIdentity();

            // All three lights are turned off first so that a flag switched off since the last
            // frame takes effect.
            Gl.glDisable(Gl.GL_LIGHT0);
            Gl.glDisable(Gl.GL_LIGHT1);
            Gl.glDisable(Gl.GL_LIGHT2);

            if(light0) Gl.glEnable(Gl.GL_LIGHT0);
            if(light1) Gl.glEnable(Gl.GL_LIGHT1);
            if(light2) Gl.glEnable(Gl.GL_LIGHT2);

            // Diffuse colours are reapplied on every frame because the 'l' and 'd' keys change the
            // arrays in place.
            Gl.glLightfv (Gl.GL_LIGHT0, Gl.GL_DIFFUSE, lightColor0);
            Gl.glLightfv (Gl.GL_LIGHT1, Gl.GL_DIFFUSE, lightColor1);
            Gl.glLightfv (Gl.GL_LIGHT2, Gl.GL_DIFFUSE, lightColor2);

            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture[currentTex]);
            Glu.gluLookAt ( eye[0],eye[1],eye[2], 0.0, 0.0, 0.0, 0.0, 1.0, 0.0 );

            Gl.glPushMatrix();
            Gl.glRotatef (rot[0], 1.0f, 0.0f, 0.0f);
            Gl.glRotatef (rot[1], 0.0f, 1.0f, 0.0f);
            Gl.glRotatef (rot[2], 0.0f, 0.0f, 1.0f);

            // glClipPlane transforms the equation by the current modelview, so the planes turn
            // with the model but are not moved by the later centering translation.
            Gl.glClipPlane(Gl.GL_CLIP_PLANE0, eqnx);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE1, eqny);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE2, eqnz);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE3, eqnx2);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE4, eqny2);
            Gl.glClipPlane(Gl.GL_CLIP_PLANE5, eqnz2);

            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture[0]);

            Gl.glPushMatrix();
            // Moves the model's centre to the rotation origin so it spins in place.
            Gl.glTranslated(-parametry3d.centerX, -parametry3d.centerY, 0);

            draw3d(parametry3d);

            Gl.glPopMatrix();
            Gl.glPopMatrix();

            Gl.glFlush();
            Glut.glutSwapBuffers();
        }

        /// <summary>
        /// Each clip plane is enabled or disabled from its Parametry3d flag on every call. Every
        /// index below liczba_kul must hold a filled-in komory entry. Each chamber's opening is
        /// drawn as a sphere with radius promien / 17.
        /// </summary>
        public static void draw3d(Parametry3d parametry3d)
        {
            if (Parametry3d.x_cut2) Gl.glEnable(Gl.GL_CLIP_PLANE3); else Gl.glDisable(Gl.GL_CLIP_PLANE3);
            if (Parametry3d.y_cut2) Gl.glEnable(Gl.GL_CLIP_PLANE4); else Gl.glDisable(Gl.GL_CLIP_PLANE4);
            if (Parametry3d.z_cut2) Gl.glEnable(Gl.GL_CLIP_PLANE5); else Gl.glDisable(Gl.GL_CLIP_PLANE5);

            if (Parametry3d.x_cut) Gl.glEnable(Gl.GL_CLIP_PLANE0); else Gl.glDisable(Gl.GL_CLIP_PLANE0);
            if (Parametry3d.y_cut) Gl.glEnable(Gl.GL_CLIP_PLANE1); else Gl.glDisable(Gl.GL_CLIP_PLANE1);
            if (Parametry3d.z_cut) Gl.glEnable(Gl.GL_CLIP_PLANE2); else Gl.glDisable(Gl.GL_CLIP_PLANE2);

            for (int i = 0; i < parametry3d.liczba_kul; i++)
            {
                Gl.glEnable(Gl.GL_TEXTURE_2D);//drawSphere wylacza teksture
                GeneracjaSfer3D.drawchamb(komory[i].points, komory[i].srodekX, komory[i].srodekY, komory[i].srodekZ);
                GeneracjaSfer3D.drawSphere(komory[i].otwrX, komory[i].otwrY, komory[i].otwrZ, komory[i].promien / 17f);
            }

            if (Parametry3d.path)
            {
                GeneracjaSfer3D.drawPath(parametry3d.liczba_kul);
            }
        }

        public static void reshape3d (int w, int h)
        {
        }

        /// <summary>
        /// Slot 0 gets the model texture and slot 1 the hole texture. Light 0 starts on, and
        /// intensity 0.5 matches the initial diffuse colours.
        /// </summary>
        public static void prepareEnvironment3d()
        {
            loadTexture(0,textureName);
            loadTexture(1,holeTexture);

            Gl.glEnable(Gl.GL_TEXTURE_2D);
            Gl.glClearColor(0, 0, 0, 0);
            Gl.glColor3f(1.0f, 1.0f, 1.0f);

            Gl.glEnable(Gl.GL_COLOR_MATERIAL);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glEnable(Gl.GL_DEPTH_TEST);

            Gl.glPolygonMode(Gl.GL_FRONT_AND_BACK, Gl.GL_FILL);
            Gl.glEnable(Gl.GL_TEXTURE_2D);

            Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_POSITION, lightPos0);
            Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_POSITION, lightPos1);
            Gl.glLightfv(Gl.GL_LIGHT2, Gl.GL_POSITION, lightPos2);
            Gl.glEnable(Gl.GL_LIGHTING);

            light0 = true; light1 = false; light2 = false;
            intensity = 0.5f;
        }
        
        //Mouse
        public static void glutMouse(int button, int state, int x, int y)
        {
            if (state == Glut.GLUT_DOWN)
            {
                mOldX = x;
                mOldY = y;

                switch (button)
                {
                    case Glut.GLUT_LEFT_BUTTON:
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
        /// Works from the movement since the previous event and then stores the new position, so
        /// each call applies only its own step. Example: a left drag 10 px down raises rot[0] by 10
        /// degrees. A right drag 20 px down raises eye[2] by 1.0, and a value below 0.5 snaps to 1.
        /// A middle drag pans the camera by 0.01 per pixel.
        /// </summary>
        public static void glutMotion(int x, int y)
        {

            if (mButton == 1)
            {   // obrót
                rot[0] -= (mOldY - y);
                rot[1] -= (mOldX - x);
                clamp(rot);
            }
            else if (mButton == 2)
            {   // przybliżenie/oddalenie
                eye[2] -= (mOldY - y) * 0.05f;
                if (eye[2] < 0.5)
                {
                    eye[2] = 1f;
                }
                clamp(rot);
            }
            else if (mButton == 5)
            {   // przesunięcie kamery
                eye[0] += (mOldX - x) * 0.01f;
                eye[1] -= (mOldY - y) * 0.01f;
                clamp(rot);
            }
            mOldX = x;
            mOldY = y;
        }
        /// <summary>
        /// An angle past ±360 is reset to 0, not wrapped: 365 becomes 0. Only the first three
        /// elements are checked.
        /// </summary>
        public static void clamp(float[] v)
        {
            for (int i = 0; i < 3; i++)
                if (v[i] > 360f || v[i] < -360f) v[i] = 0;
        }
        
        /// <summary>
        /// Page Up and Page Down zoom by 0.6 units, and F1–F3 toggle the lights. The zoom floor of
        /// 1 applies after any key: with eye[2] at 1.4, Page Up gives 0.8, which is then raised to
        /// 1.
        /// </summary>
        public static void special(int key, int x, int y)
        {
            switch (key)
            {
                case Glut.GLUT_KEY_PAGE_UP:
                    eye[2] = eye[2] - 0.6f;
                    break;
                case Glut.GLUT_KEY_PAGE_DOWN:
                    eye[2] = eye[2] + 0.6f;
                    break;
                case Glut.GLUT_KEY_F1:
                    light0 = !light0;
                    break;
                case Glut.GLUT_KEY_F2:
                    light1 = !light1;
                    break;
                case Glut.GLUT_KEY_F3:
                    light2 = !light2;
                    break;
            }
            if (eye[2] < 1f) eye[2] = 1f; 
        }

        //klawiatura
        public static void keyboard(byte key, int x, int y)
        {
            if (key == 'l')
            {
                intensity += 0.05f;
                if(intensity>1f)intensity = 1f;

                if(light0){ lightColor0[0] = lightColor0[1] = lightColor0[2] = intensity;}
                if(light1){ lightColor1[0] = lightColor1[1] = lightColor1[2] = intensity;}
                if(light2){ lightColor2[0] = lightColor2[1] = lightColor2[2] = intensity;}

            }
            if (key == 'd')
            {
                intensity -= 0.05f;
                if(intensity<0)intensity = 0;

                if (light0){  lightColor0[0] = lightColor0[1] = lightColor0[2] = intensity;}
                if (light1){  lightColor1[0] = lightColor1[1] = lightColor1[2] = intensity;}
                if (light2){  lightColor2[0] = lightColor2[1] = lightColor2[2] = intensity;}

            }
            if (key == '1')
            {
                // With d = -0.1, plane 0 keeps x >= 0.1, so this key shrinks the kept region.
                if(Parametry3d.x_cut) eqnx[3] -= 0.1;
            }
            if (key == '2')
            {
                if(Parametry3d.x_cut) eqnx[3] += 0.1;
            }
            if (key == '!')
            {
                // With eqnx2 d = 0.1, the kept region becomes x <= 0.2.
                if(Parametry3d.x_cut2) eqnx2[3] -= 0.1;
            }
            if (key == '@')
            {
                if(Parametry3d.x_cut2) eqnx2[3] += 0.1;
            }

            if (key == '4')
            {
                if(Parametry3d.y_cut) eqny[3] -= 0.1;
            }
            if (key == '5')
            {
                if(Parametry3d.y_cut) eqny[3] += 0.1;
            }
            if (key == '$')
            {
                if(Parametry3d.y_cut2) eqny2[3] -= 0.1;
            }
            if (key == '%')
            {
                if(Parametry3d.y_cut2) eqny2[3] += 0.1;
            }
            if (key == '7')
            {
                if(Parametry3d.z_cut) eqnz[3] -= 0.1;
            }
            if (key == '8')
            {
                if(Parametry3d.z_cut) eqnz[3] += 0.1;
            }
            if (key == '&')
            {
                if(Parametry3d.z_cut2) eqnz2[3] -= 0.1;
            }
            if (key == '*')
            {
                if(Parametry3d.z_cut2) eqnz2[3] += 0.1;
            }

            if(key=='s')
            {
                // Numbers below 10 are padded to two digits: 7 gives "07" and 12 gives "12".
                MainOpenGl.formularz.saveFileDialog2.FileName = LanguageStrings.zrzut + (MainOpenGl.formularz.numerZrzutu < 10 ? "0" + MainOpenGl.formularz.numerZrzutu : "" + MainOpenGl.formularz.numerZrzutu);
                MainOpenGl.formularz.saveFileDialog2.ShowDialog();
            }
        }

    }
}
