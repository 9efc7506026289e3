/*
 * Gives tests reflection access to the forms' private controls, fields and handlers, so a test can
 * fill fields and click buttons as a user would. It also builds the form and the freeglut view
 * window in the same order as startup. The assembly attribute turns off parallel runs because
 * tests share static state such as Generate2dOGL.komory, LanguageStrings and the single glut
 * window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Tao.FreeGlut;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Otwornice.Tests
{
    //dostep do kontrolek formularzy tak, jak uzytkownik je wypelnia i klika
    static class Pomoc
    {
        const BindingFlags Wszystkie = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Pole<T>(object obiekt, string nazwa)
        {
            // GetField returns null for an unknown name, so a renamed control fails with
            // NullReferenceException at this line.
            return (T)obiekt.GetType().GetField(nazwa, Wszystkie).GetValue(obiekt);
        }

        public static void Wpisz(object formularz, string pole, string tekst)
        {
            Pole<Control>(formularz, pole).Text = tekst;
        }

        public static void Klik(object formularz, string przycisk)
        {
            // Calls the protected Button.OnClick so the form's Click handlers run synchronously
            // even though the form is never shown.
            typeof(Button).GetMethod("OnClick", Wszystkie).Invoke(Pole<Button>(formularz, przycisk), new object[] { EventArgs.Empty });
        }

        public static void Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            obiekt.GetType().GetMethod(metoda, Wszystkie).Invoke(obiekt, argumenty);
        }

        //jak MainOpenGl.Main przed zbudowaniem formularza
        public static Otwornice NowyFormularz()
        {
            GeneracjaSfer3D.wypelnij_cos_i_sin();
            return new Otwornice();
        }

        static bool widok = false;

        //okno widoku jak w MainOpenGl.Main, raz na proces (freeglut inicjuje sie raz)
        public static void Widok(Otwornice formularz)
        {
            // The flag limits glutInit and window creation to the first call in the process; later
            // calls only point MainOpenGl.formularz at the new form.
            if (!widok)
            {
                //texture.bmp i hole.bmp leza obok testow, nie obok testhost
                Otwornice.homeDir = AppDomain.CurrentDomain.BaseDirectory;
                Generate3dOGL.textureName = Otwornice.homeDir + "/texture.bmp";
                // holeTexture is a private static field, so it is set through reflection.
                typeof(Generate3dOGL).GetField("holeTexture", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Otwornice.homeDir + "/hole.bmp");
                Glut.glutInit();
                Glut.glutInitDisplayMode(Glut.GLUT_DOUBLE | Glut.GLUT_RGB | Glut.GLUT_DEPTH);
                Glut.glutInitWindowSize(600, 600);
                Glut.glutCreateWindow(LanguageStrings.title);
                Generate3dOGL.prepareEnvironment3d();
                widok = true;
            }
            MainOpenGl.formularz = formularz;
        }

        public static double Odl(float x1, float y1, float z1, float x2, float y2, float z2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1));
        }
    }
}
