/*
 * Builds and draws a 2D chain of chamber outlines, each sampled as 360 points on a circle or
 * ellipse. prepare1st makes chamber 0 at the origin. tworzSfere then adds chamber k from chamber
 * k-1: it offsets the new centre from the previous opening, samples the outline with
 * generate_points, marks with search_hid the points that fall inside any earlier chamber, and uses
 * find_hole to pick the nearest unmarked point as the new opening. The shared state is the
 * Komora2d array, filled in index order, and the third column of each points array, where 0 marks
 * a hidden point. drawPath and the drawchamb overloads render the result with immediate-mode
 * OpenGL.
 */
using System;
using Tao.FreeGlut;
using Tao.OpenGl;
namespace Otwornice
{
    public class GeneracjaOkregow2d
    {
        public GeneracjaOkregow2d()
        {

        }
        public static int MAX_SPHERES=30;
        /// <summary>
        /// Number of outline samples per chamber; every points array here has this many rows, and
        /// every loop in this class runs over exactly this count.
        /// </summary>
        public static int LICZBA_PUNKTOW=360;
        public static float HOLE_RADIUS=0.05f;
        public static double thick_ratio=0.92;
        /// <summary>
        /// Bounds used by tworzSfere only when Otwornice.odrywanie2d is false: the smallest allowed
        /// radius, and the largest offset as a fraction of the new radius.
        /// </summary>
        private static double ZA_DUZO=0.8,ZA_MALO=0.1;
        public static double odl(double x1,double y1,double x2,double y2)
        {

            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
        /// <summary>
        /// Requires ktora &gt;= 1 with chambers 0..ktora-1 already built, because it reads the
        /// previous radius and opening and, from ktora 2 on, the opening before that. Example: a
        /// previous radius of 1, div_radius_length 1.2 and div_vector_length 1.0 give r = 1.2 and
        /// an offset of 1.2. The clamp cuts the offset to 0.8*1.2 = 0.96 and keeps its sign.
        /// </summary>
        public static void tworzSfere(int ktora, 
			Komora2d[] komory, 
			ParametryKuli2d[] parametryKul2d,
			Parametry2d parametry2d
			)
        {
            komory[ktora] = new Komora2d();


            double R = komory[ktora - 1].promien;
			double r = parametryKul2d[ktora].div_radius_length*R;
			double vector_length = r * parametryKul2d[ktora].div_vector_length;
			if(!Otwornice.odrywanie2d){
				if(r<ZA_MALO) r=ZA_MALO;
				if(Math.Abs(vector_length)>ZA_DUZO*r) 
					vector_length=(vector_length<0?-1:1)*ZA_DUZO*r;
			}
			// A zero offset is nudged to a tiny negative value, so the new centre never coincides
			// exactly with the previous opening.
			if(vector_length==0) vector_length=-0.0000001;


			double otwrX, otwrY,poprzX,poprzY;
            otwrX = komory[ktora - 1].otwrX;
            otwrY = komory[ktora - 1].otwrY;
            // For the second chamber, the growth direction is measured from the origin, which is
            // the centre of chamber 0.
            if (ktora == 1)
            {
                poprzX = 0;
                poprzY = 0;
            }
            else
            {
                poprzX = komory[ktora - 2].otwrX;
                poprzY = komory[ktora - 2].otwrY;
            }
			double ddx=otwrX-poprzX;
			double ddy=otwrY-poprzY;
            // The growth direction is the line from the earlier opening to the latest one, turned
            // by this chamber's alpha.
            double beta = Math.Atan2(ddy, ddx)+parametry2d.parametryKul2d[ktora].alpha;

            double wektorTrX = vector_length * Math.Cos(beta);
            double wektorTrY = vector_length * Math.Sin(beta);

            double srodekX = otwrX + wektorTrX;
            double srodekY = otwrY + wektorTrY;

            // katOdchylu must be stored before generate_points, which reads it back from
            // komory[ktora] to rotate the outline; search_hid later uses the same angle to undo
            // that rotation.
            komory[ktora].katOdchylu = (float)beta+4.712389f;
            komory[ktora].srodekX = (float)srodekX;
            komory[ktora].srodekY = (float)srodekY;
            komory[ktora].promien = (float)r;
            komory[ktora].wektorTfX = (float)wektorTrX;
            komory[ktora].wektorTfY = (float)wektorTrY;
            komory[ktora].beta = (float)beta;

			komory[ktora].points = generate_points(r,srodekX,srodekY,ktora,parametryKul2d,komory);

			// Order matters: the flags must be set on the fresh points before find_hole, which
			// skips hidden points, so the new opening lies outside every earlier chamber.
			search_hid(ktora,komory,parametryKul2d);

            int j=find_hole(ktora, otwrX,otwrY, komory, parametryKul2d);

            komory[ktora].otwrX = (float)komory[ktora].points[j, 0];
            komory[ktora].otwrY = (float)komory[ktora].points[j, 1];


        }

        /// <summary>
        /// Each row holds x, y and a visibility flag that starts at 1. For an ellipse, the
        /// semi-axes are the product of kx and ky over chambers 1..ktora, and radius is not used.
        /// For example, kx = 1.1 for chambers 1 and 2 gives chamber 2 an x semi-axis of 1.21. A
        /// chamber whose own kx and ky are both 1 is drawn as a circle of the given radius instead.
        /// </summary>
        public static double[,] generate_points(double radius, double cenx, double ceny, int ktora, ParametryKuli2d[] parametryKul2d, Komora2d[] komory2d)
        {
            double[,] points = new double[LICZBA_PUNKTOW, 3];
            double kxLacz=1,kyLacz=1;
            if(ktora>0)
            for(int i=1;i<ktora+1;i++){
                kxLacz*=parametryKul2d[i].kx;
                kyLacz*=parametryKul2d[i].ky;
            }

            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                double angle = 2 * Math.PI * i / LICZBA_PUNKTOW;
                if (parametryKul2d[ktora].kx == 1 && parametryKul2d[ktora].ky == 1)
                {
                    points[i, 0] = Math.Cos(angle) * radius;
                    points[i, 1] = Math.Sin(angle) * radius;
                }
                else
                {
                    points[i, 0] = Math.Cos(angle) * kxLacz;
                    points[i, 1] = Math.Sin(angle) * kyLacz;
                }
                /*
       żeby w kolejnej wykluczyć
       punkty ograniczające
    */
                points[i, 2] = 1;

            }

            // Chamber 0 stays unrotated at the origin, so cenx, ceny and komory2d are not read,
            // which is why prepare1st can pass null.
            if (ktora > 0)
            {
                for (int i = 0; i < LICZBA_PUNKTOW; i++)
                {
                    double tempx = points[i, 0];
                    double tempy = points[i, 1];
                    double alfa = komory2d[ktora].katOdchylu;

                    points[i, 0] = tempx * Math.Cos(alfa) - tempy * Math.Sin(alfa) + cenx;
                    points[i, 1] = tempx * Math.Sin(alfa) + tempy * Math.Cos(alfa) + ceny;
                }
            }
            return points; 
		}
        /// <summary>
        /// Returns the index of the visible point nearest to (x, y); multiplying every distance by
        /// 1.1 does not change which point wins. Ties keep the lower index because the comparison
        /// is strict, and if every point is hidden the result is 0.
        /// </summary>
        public static int find_hole(int ktory, double x, double y, Komora2d[] komory, ParametryKuli2d[] parametryKul2d)
        {
            int j = 0;
            double dist=0;
            double min=0;
            
            int first=1;
            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                if (komory[ktory].points[i, 2] != 0)
                {
                    dist = Math.Sqrt((komory[ktory].points[i, 0]
                        - x) * (komory[ktory].points[i, 0] - x) +
                        (komory[ktory].points[i, 1] - y) * (komory[ktory].points[i, 1] - y));
                    dist = dist * 1.1;

                    if (first != 0)
                    {
                        j = i;
						min=dist;first=0;
                    }
                    if (dist < min)
                    {
                        j = i;
                        min = dist;
                    }
                }




            }

            return j;


        }
        /// <summary>
        /// Builds chamber 0 centred at the origin, with its opening on the positive x axis at
        /// radius times kx. katOdchylu is set after generate_points, which does not rotate chamber
        /// 0. A half turn maps an origin-centred circle or ellipse onto itself, so search_hid's
        /// test against this chamber still matches its drawn outline.
        /// </summary>
        public static Komora2d prepare1st(Parametry2d parametry2d)
        {
            Komora2d sph = new Komora2d();
            sph.srodekX = 0;
            sph.srodekY = 0;
            sph.promien = (float)parametry2d.radius;
            sph.otwrX = (float)(parametry2d.radius*parametry2d.parametryKul2d[0].kx);
            sph.otwrY = 0;
            sph.wektorTfX = (float)(parametry2d.radius*parametry2d.parametryKul2d[0].div_vector_length);
            sph.wektorTfY = 0;
            sph.beta = 0;

            sph.points = generate_points(parametry2d.radius, 0, 0, 0, parametry2d.parametryKul2d, null);
            sph.katOdchylu = (float)Math.PI;
			return sph;
        }
        /// <summary>
        /// For each earlier chamber i, every point of chamber nr is moved into i's frame: subtract
        /// i's centre, then rotate back by i's katOdchylu. The point is then tested against the
        /// ellipse equation, and points on or inside the outline get flag 0. Flags are only ever
        /// cleared here, never restored to 1.
        /// </summary>
        public static void search_hid(int nr, Komora2d[] sfery, ParametryKuli2d[] parametryKul2d)
        {
            if (nr != 0)
            {

                double kxLacz = 1, kyLacz = 1;
                for (int i = 0; i < nr; i++)
                {
                    //obrys i-tej komory jak w generate_points: laczne kx, ky i obrot o katOdchylu
                    if (i > 0)
                    {
                        kxLacz *= parametryKul2d[i].kx;
                        kyLacz *= parametryKul2d[i].ky;
                    }
                    for (int j = 0; j < LICZBA_PUNKTOW; j++)
                    {
                        double tempX = sfery[nr].points[j, 0];
                        double tempY = sfery[nr].points[j, 1];

                        double cenX = sfery[i].srodekX;
                        double cenY = sfery[i].srodekY;

                        double rmX = 0;
						double rmY=0;

                        // The squared semi-axes mirror generate_points: the running kx and ky
                        // products for an ellipse, or the stored radius for a circle.
                        if (!(parametryKul2d[i].kx == 1 && parametryKul2d[i].ky == 1))
                        {
                            rmX = kxLacz * kxLacz;

                        }
                        else
                        {
                            rmX = sfery[i].promien*sfery[i].promien;
                        }

                        if (!(parametryKul2d[i].kx == 1 && parametryKul2d[i].ky == 1))
                        {
                            rmY = kyLacz * kyLacz;
                        }
                        else
                        {
                            rmY = sfery[i].promien * sfery[i].promien;
                        }

                        double alfa = sfery[i].katOdchylu;
                        double dX = (tempX - cenX) * Math.Cos(alfa) + (tempY - cenY) * Math.Sin(alfa);
                        double dY = (tempY - cenY) * Math.Cos(alfa) - (tempX - cenX) * Math.Sin(alfa);
                        double dX2 = dX * dX;
                        double dY2 = dY * dY;

                        double sum = (dX2/rmX + dY2 / rmY);
                        if (sum <= 1)
                        {
                            sfery[nr].points[j, 2] = 0;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Joins the openings of chambers 0..ile-1, in order, with a red polyline.
        /// </summary>
        public static void drawPath(int ile, Komora2d[] komory)
        {
            Gl.glColor3f(1.0f, 0, 0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (int i = 0; i < ile; i++)
            {
                Gl.glVertex2f(komory[i].otwrX, komory[i].otwrY);

            }
            Gl.glEnd();
        }
        /// <summary>
        /// Draws the outline with hidden points in opaque black and visible points in white with
        /// zero alpha; the colour is set before each vertex, so it applies point by point.
        /// </summary>
        public static void drawchamb(double[,] punkty)
        {

            Gl.glColor3d(1, 1, 1);
            Gl.glBegin(Gl.GL_LINE_LOOP);

            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                if (punkty[i, 2] == 0)
                {
                    Gl.glColor4f(0f, 0f, 0f, 1.0f);
                }
                else
                {
                    Gl.glColor4f(1f, 1f, 1f, 0.0f);
                }
                Gl.glVertex2d(punkty[i, 0], punkty[i, 1]);
            }
            Gl.glEnd();
        }
        /// <summary>
        /// Draws a filled outline in the given RGB with alpha 0; the flag column is not read.
        /// </summary>
        public static void drawchamb(double[,] punkty, float[] color)
        {

            Gl.glColor4d(color[0], color[1], color[2], 0.0d);
            Gl.glBegin(Gl.GL_POLYGON);

            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                Gl.glVertex2d(punkty[i, 0], punkty[i, 1]);
            }
            Gl.glEnd();
        }
        /// <summary>
        /// Draws a filled outline in whatever colour is current when it is called.
        /// </summary>
        public static void drawchamb(double[,] punkty, bool x)
        {

            Gl.glBegin(Gl.GL_POLYGON);

            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                Gl.glVertex2d(punkty[i, 0], punkty[i, 1]);
            }
            Gl.glEnd();
        }
        /// <summary>
        /// Uses the same per-point colouring as the first overload, but with the given RGB for
        /// visible points.
        /// </summary>
        public static void drawchamb(double[,] punkty, double[] color)
        {

            Gl.glBegin(Gl.GL_LINE_LOOP);

            for (int i = 0; i < LICZBA_PUNKTOW; i++)
            {
                if (punkty[i, 2] == 0)
                {
                    Gl.glColor4f(0f, 0f, 0f, 1.0f);
                }
                else
                {
                    Gl.glColor4d(color[0], color[1], color[2], 0.0f);
                }
                Gl.glVertex2d(punkty[i, 0], punkty[i, 1]);
            }
            Gl.glEnd();
        }



}
}
