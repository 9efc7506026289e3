/*
 * Builds and draws a chain of 3D chambers, each a sampled sphere or ellipsoid surface with one
 * opening. prepare1st places chamber 0 at the origin. tworzSfere then derives each later chamber
 * from the one before it: radius and offset come from per-chamber factors, and direction comes
 * from the last two openings. search_hid clears the visibility flag of new points lying inside
 * earlier chambers, and find_hole picks the next opening among the points that remain.
 * wypelnij_cos_i_sin must fill the shared trigonometric tables before any surface is generated,
 * and the drawing methods render the stored points, openings and path with OpenGL.
 */
using System;
using Tao.OpenGl;
using Tao.FreeGlut;

namespace Otwornice
{
	public class GeneracjaSfer3D
	{
		public static int MAX_SPHERES = 30;
		public static int MAX_TEXTURES = 2;
		/// <summary>
		/// ZA_DUZO and ZA_MALO bound the offset and radius in tworzSfere, but only while
		/// Otwornice.odrywanie3d is false.
		/// </summary>
		private static double ZA_DUZO = 0.75;
		private static double ZA_MALO = 0.1;
		public static float HOLE_RADIUS = 0.05f;

		/// <summary>
		/// Rows of the mesh, sampled at angles from 0 to π inclusive around the Y axis, so the
		/// first and last rows are the poles.
		/// </summary>
		public static int ILOSC_POLUDN = 69;
		/// <summary>
		/// Columns per row, one step of π/68 each, so a row covers a full turn without repeating
		/// its first point: (69-1)*2 = 136.
		/// </summary>
		public static int ILOSC_ROWNOL = (ILOSC_POLUDN-1)*2;
		/// <summary>
		/// Number of mesh points that are filled and scanned: 136 * 69 = 9384.
		/// </summary>
		public static int ILOSC = ILOSC_ROWNOL*ILOSC_POLUDN;
		/// <summary>
		/// search_hid hides a point whose normalized squared distance to an earlier chamber is
		/// below this, i.e. closer than about 0.975 of that chamber's radius.
		/// </summary>
		public static double thick_ratio = 0.95;

		/// <summary>
		/// Filled by wypelnij_cos_i_sin and indexed both by row (up to 68) and by column (up to
		/// 135); while they still hold zeros, every generated point collapses onto the chamber
		/// centre.
		/// </summary>
		public static double[] cosinusy = new double[ILOSC_ROWNOL];
		public static double[] sinusy = new double[ILOSC_ROWNOL];

		/// <summary>
		/// Fills komory[ktora] from the chambers before it, so ktora must be at least 1,
		/// komory[ktora-1] must be complete, and komory[ktora-2] must also be complete when ktora
		/// is 2 or more; generate_points also overwrites parametry3d.centerX and centerY.
		/// </summary>
		public static void tworzSfere(int ktora, Komora3d[] komory, ParametryKuli3d[] parametryKul3d, Parametry3d parametry3d)
		{ 
			komory[ktora] = new Komora3d();

			double alpha, r;
			double l, vector_length, gamma, fi;
			double lx, ly, lz, beta;
			double xnew, ynew, znew;
			int hole;

			//calculation of position of next hole ----------------------------
			r = komory[ktora-1].promien;
			// The new radius scales the previous one, and the offset length scales the new radius
			// before any clamping, e.g. r = 1, factors 1.2 and 1 give l = 1.2 and vector_length =
			// 1.2.
			l = parametryKul3d[ktora].div_radius_length * r;
			vector_length = parametryKul3d[ktora].div_vector_length * l;

			// Unless odrywanie3d is set, the radius is raised to at least 0.1 and the offset is
			// capped at 0.75 of it with its sign kept; continuing the example, 1.2 > 0.9, so
			// vector_length becomes 0.9.
			if (!Otwornice.odrywanie3d)
			{
				if (l < ZA_MALO)
					l = ZA_MALO;

				if (Math.Abs(vector_length) > ZA_DUZO * l)
					vector_length = (vector_length>=0 ? 1 : -1) * ZA_DUZO * l;
			}
				
			// An exact zero offset becomes a tiny negative length, so the shift along beta is
			// never exactly zero.
			if(vector_length==0)
				vector_length = -0.0000001;

			alpha = parametry3d.parametryKul3d[ktora].alpha;

			//position of last hole
			xnew = komory[ktora-1].otwrX;
			ynew = komory[ktora-1].otwrY;
			znew = komory[ktora-1].otwrZ;

			// The second chamber has no opening before the last one, so the origin, which is the
			// first chamber's centre, serves as the reference point.
			if (ktora == 1)
			{
				lx = 0;
				ly = 0;
				lz = 0;
			}
			else
			{
				lx = komory[ktora-2].otwrX;
				ly = komory[ktora-2].otwrY;
				lz = komory[ktora-2].otwrZ;
			}

			double dx = xnew - lx;
			double dy = ynew - ly;

			// beta is the XY-plane direction from the earlier opening to the last one, turned by
			// alpha; for ktora 1 the first opening lies on +x, so atan2(0, dx) = 0 and beta =
			// alpha.
			beta = Math.Atan2(dy, dx) + alpha;

			gamma = parametry3d.parametryKul3d[ktora].gamma;

			// fi accumulates gamma along the chain, starting from the 0 set in prepare1st.
			fi = komory[ktora-1].fi + gamma;

			double wektorTrX = vector_length * Math.Cos(beta);
			double wektorTrY = vector_length * Math.Sin(beta); 
			// The Z part reuses sin(beta) scaled by sin(fi), so it is zero whenever beta is 0 or
			// π, or fi is a multiple of π.
			double wektorTrZ = vector_length * Math.Sin(beta) * Math.Sin(fi);
			// The new centre is the last opening shifted by the offset vector.
			double xn = xnew + wektorTrX;
			double yn = ynew + wektorTrY;
			double zn = znew + wektorTrZ;

			komory[ktora].srodekX = (float)xn;
			komory[ktora].srodekY = (float)yn;
			komory[ktora].srodekZ = (float)zn;
			komory[ktora].promien = (float)l;

			komory[ktora].wektorTfX = (float)wektorTrX;
			komory[ktora].wektorTfY = (float)wektorTrY;
			komory[ktora].wektorTfZ = (float)wektorTrZ;

			komory[ktora].beta = (float)beta;
			komory[ktora].fi = (float)fi;
			//---------------------------------------------------------

			//chamber's surface generating + calculation of morpho's each area's width
			komory[ktora].points = generate_points(komory[ktora], ktora, parametryKul3d, ref parametry3d.centerX, ref parametry3d.centerY);

			//next hole position determining
			search_hid(ktora, komory, parametryKul3d);
			// The candidate nearest to the previous opening (xnew, ynew, znew) is chosen; if no
			// point is visible, index 0 is returned.
			hole = find_hole(ktora, xnew, ynew, znew, komory, parametryKul3d);

			// These coordinates are what the next tworzSfere call reads as the last opening.
			komory[ktora].otwrX = (float)komory[ktora].points[hole,0];
			komory[ktora].otwrY = (float)komory[ktora].points[hole,1];
			komory[ktora].otwrZ = (float)komory[ktora].points[hole,2];
		}


		public static void wypelnij_cos_i_sin()
		{
			int i;
			// Step π/68, so index i maps to i·π/68: indexes 0..135 span 0 to just below 2π, and
			// index 68 gives π.
			double kat = Math.PI/(ILOSC_ROWNOL*0.5);

			for(i=0;i<ILOSC_ROWNOL;++i)
			{
				cosinusy[i] = Math.Cos(i*kat);
				sinusy[i] = Math.Sin(i*kat);					
			}
		}

		//generuje punkty komory na danej kuli i wylicza szerokosc w kazdym miejscu morfologii
		public static double[,] generate_points(Komora3d komora, int ktora, ParametryKuli3d[] parametryKul3d, ref double centerX, ref double centerY)
		{
			// Samples the surface on a 69 × 136 latitude–longitude grid around the centre, storing
			// x, y, z and a visibility flag per point at row m*136 + n.
			float r = komora.promien;
			float x = komora.srodekX;
			float y = komora.srodekY;
			float z = komora.srodekZ;
			double xmax = 0, ymax = 0, zmin = 0, xmin = 0, ymin = 0;
			// Product of the kx, ky and kz factors of chambers 1..ktora, so ellipsoid semi-axes
			// compound along the chain; for ktora 0 all three stay 1.
			double kx = 1, ky = 1, kz = 1;
			if(ktora>0)
				for(int i=1;i<ktora+1;++i)
				{
					kx*=parametryKul3d[i].kx;
					ky*=parametryKul3d[i].ky;
					kz*=parametryKul3d[i].kz;
				}

			// 9520 rows are allocated, but only the first ILOSC (9384) are written; the remaining
			// 136 keep zeros, including flag 0.
			int pk = ILOSC_POLUDN*ILOSC_ROWNOL + ILOSC_ROWNOL;
			double[,] points = new double[pk,4]; 
          
			int m, n;
			double xx, yy, zz;
			for(m = 0; m < ILOSC_POLUDN; ++m)
			{
				// A plain sphere of radius r is used only when this chamber's own factors are all
				// 1; otherwise the compounded factors are the semi-axes and r is ignored.
				if(parametryKul3d[ktora].kx==1 && parametryKul3d[ktora].ky==1 && parametryKul3d[ktora].kz==1)
					yy = y + r * cosinusy[m]; 
				else
					yy = y + ky * cosinusy[m]; 

				for(n = 0; n < ILOSC_ROWNOL; ++n)
				{
					if(parametryKul3d[ktora].kx==1 && parametryKul3d[ktora].ky==1 && parametryKul3d[ktora].kz==1)
					{
						points[m* ILOSC_ROWNOL + n,0] = xx = x + r * cosinusy[n] * sinusy[m];          
						points[m* ILOSC_ROWNOL + n,1] = yy;           
						points[m* ILOSC_ROWNOL + n,2] = zz = z + r * sinusy[n] * sinusy[m];          
					}
					else
					{
						points[m* ILOSC_ROWNOL + n,0] = xx = x + kx * cosinusy[n] * sinusy[m];          
						points[m* ILOSC_ROWNOL + n,1] = yy;           
						points[m* ILOSC_ROWNOL + n,2] = zz = z + kz * sinusy[n] * sinusy[m];          
					}
					// Flag 1 marks a point as visible; search_hid may reset it to 0.
					points[m* ILOSC_ROWNOL + n,3] = 1;     

					// The bounds start at 0, so the box always contains the origin; a chamber
					// spanning x from 2 to 4 yields xmin 0, xmax 4 and centerX 2.
					if (xx < xmin) xmin = xx;
					if (xx > xmax) xmax = xx;
					if (yy < ymin) ymin = yy;
					if (yy > ymax) ymax = yy;
					if (zz < zmin) zmin = zz;
				}
			}

			// Written through ref, so each call replaces the centre left by the previous chamber.
			centerX = (xmax + xmin) / 2;
			centerY = (ymax + ymin) / 2;

			return points;
		}

		public static double odl(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			// Euclidean distance between two 3D points.
			return Math.Sqrt( (x2-x1)*(x2-x1) + (y2-y1)*(y2-y1) + (z2-z1)*(z2-z1) );
		}

		//ustala wspolrzedne osi x punktow ktore zostana wyciete pod nastepny otwor
		public static void search_hid(int nr, Komora3d[] sfery, ParametryKuli3d[] parametryKul3d)
		{
			// For chamber nr, tests every point against each earlier chamber's surface using the
			// normalized ellipsoid sum (dx²/a² + dy²/b² + dz²/c²); chamber 0 is skipped.
			if(nr!=0)
			{
				double kx = 1, ky = 1, kz = 1;
				for (int i = 0; i < nr; ++i)
				{
					//obrys i-tej komory jak w generate_points: laczne kx, ky, kz
					if(i>0)
					{
						kx*=parametryKul3d[i].kx;
						ky*=parametryKul3d[i].ky;
						kz*=parametryKul3d[i].kz;
					}
					// Mirrors the sphere-or-ellipsoid choice made when chamber i was generated.
					bool kula = parametryKul3d[i].kx==1 && parametryKul3d[i].ky==1 && parametryKul3d[i].kz==1;
					for (int j = 0; j < ILOSC; ++j)
					{
						double px = sfery[nr].points[j, 0];
						double py = sfery[nr].points[j, 1];
						double pz = sfery[nr].points[j, 2];
      
						double sx = sfery[i].srodekX;
						double sy = sfery[i].srodekY;
						double sz = sfery[i].srodekZ;
		
						double rX, rY, rZ;
						if(!kula)
							rX = kx*kx;
						else
							rX = sfery[i].promien*sfery[i].promien;
      
						if(!kula)
							rY = ky*ky;
						else
							rY = sfery[i].promien*sfery[i].promien;

						if(!kula)
							rZ = kz*kz;
						else
							rZ = sfery[i].promien*sfery[i].promien;

						double sx2 = (px - sx)*(px - sx);
						double sy2 = (py - sy)*(py - sy);
						double sz2 = (pz - sz)*(pz - sz);

						double x = sx2 / rX;
						double y = sy2 / rY;
						double z = sz2 / rZ;

						double sum =  x + y + z;

						// With radius 1, a point 0.97 away gives 0.9409 and is hidden, while one
						// 0.98 away gives 0.9604 and stays visible.
						if(sum<thick_ratio)
							sfery[nr].points[j,3] = 0;
					}
				}
			}
		}

		//wyszukuje najblizej ostatniego otworu inny otwor
		public static int find_hole(int ktory, double x, double y, double z,Komora3d[] komory, ParametryKuli3d[] parametryKul3d)
		{
			// Returns the index of the visible point of chamber ktory nearest to (x, y, z) that
			// also lies clearly outside every earlier chamber.
			int i, value = 0;
			double result, min = 0; 
			int first = 1;
			for(i=0;i<ILOSC;++i)
			{
				if ((komory[ktory].points[i, 3]) != 0)
				{
					result = Math.Sqrt((komory[ktory].points[i, 0] - x) * (komory[ktory].points[i, 0] - x) + (komory[ktory].points[i, 1] - y) * (komory[ktory].points[i, 1] - y) + (komory[ktory].points[i, 2] - z) * (komory[ktory].points[i, 2] - z));
					// Both sides of each comparison carry the same 1.1 factor, so the ordering
					// equals the ordering by plain distance.
					result *= 1.1;

					// The first visible point is taken without the outside test, so it can be
					// returned when no nearer point qualifies.
					if (first != 0)
					{
						value = i;
						min = result;
						first = 0;
					}

					if (result < min)
					{
						// Replacements happen only when ktory is at least 1; for chamber 0 the
						// first visible point is returned.
						if(ktory>=1)
						{
							bool ok = true;
							double kx = 1, ky = 1, kz = 1;
							for(int k=0; k<ktory; ++k)
							{
								//obrys k-tej komory jak w generate_points
								if(k>0)
								{
									kx*=parametryKul3d[k].kx;
									ky*=parametryKul3d[k].ky;
									kz*=parametryKul3d[k].kz;
								}
								bool kula = parametryKul3d[k].kx==1 && parametryKul3d[k].ky==1 && parametryKul3d[k].kz==1;
								double px = komory[ktory].points[i, 0];
								double py = komory[ktory].points[i, 1];
								double pz = komory[ktory].points[i, 2];
						
								double cx = komory[k].srodekX;
								double cy = komory[k].srodekY;
								double cz = komory[k].srodekZ;
						
								double rX = kula ? komory[k].promien * komory[k].promien : kx*kx;
								double rY = kula ? komory[k].promien * komory[k].promien : ky*ky;
								double rZ = kula ? komory[k].promien * komory[k].promien : kz*kz;

								double cx2 = (px - cx)*(px - cx);
								double cy2 = (py - cy)*(py - cy);
								double cz2 = (pz - cz)*(pz - cz);

								double X = cx2 / rX;
								double Y = cy2 / rY;
								double Z = cz2 / rZ;

								// The threshold 1.1 is stricter than thick_ratio, so a point with
								// sum 1.0 stays drawn but is not accepted as an opening.
								if(X + Y + Z<1.1)
									ok = false;
							}

							if(ok)
							{
								value = i;
								min = result;
							}
						}
					}
				}
			}
			return value;
		}

		public static Komora3d prepare1st(double ky, Parametry3d parametry3d)
		{
			// Builds chamber 0 at the origin with radius parametry3d.radius and its opening on the
			// +x axis at radius * kx of chamber 0.
			Komora3d sfera1st = new Komora3d();

			sfera1st.srodekX = 0;
			sfera1st.srodekY = 0;
			sfera1st.srodekZ = 0;
			sfera1st.promien = (float)parametry3d.radius;

			sfera1st.otwrX = (float)parametry3d.radius * (float)parametry3d.parametryKul3d[0].kx;
			sfera1st.otwrY = 0;
			sfera1st.otwrZ = 0;                   

			sfera1st.wektorTfX = (float)(parametry3d.radius * parametry3d.parametryKul3d[0].div_vector_length);
			sfera1st.wektorTfY = 0;
			sfera1st.wektorTfZ = 0;

			sfera1st.beta = 0;
			// Zero beta and fi seed the values that tworzSfere accumulates for later chambers.
			sfera1st.fi = 0;

			// With ktora 0 the compounded factors are 1, so the shape is a sphere of the given
			// radius when chamber 0's own factors are all 1, and unit semi-axes otherwise.
			sfera1st.points= generate_points(sfera1st, 0, parametry3d.parametryKul3d, ref parametry3d.centerX, ref parametry3d.centerY);

			return sfera1st;
		}

		// funkcja odpowiedzialna za rysowanie komory
		public static void drawchamb(double[,] punkty, float x, float y, float z)
		{
			// Emits the whole grid as one triangle strip, with four vertices per cell: corners
			// (l,m), (l,m+1), (l+1,m+1) and (l+1,m).
			Gl.glBegin(Gl.GL_TRIANGLE_STRIP);
			int l, m;
			float x1, y1, z1, tf1, x2, y2, z2, tf2, x3, y3, z3, tf3, x4, y4, z4, tf4;
			float la, lb, lc, ld, lh, lv, lw, le;
			int ilosc_poludn = ILOSC_POLUDN;
			int ilosc_rownol = ILOSC_ROWNOL;
			// Texture steps: s runs from 1 down by 1/69 per row, and t runs up by 1/136 per
			// column.
			float grub = 1.0f/ilosc_rownol;
			float gruh = 1.0f/ilosc_poludn;
			for(l = 0; l < ilosc_poludn-1; ++l)
			{
				for(m = 0; m < ilosc_rownol-1; ++m)
				{
					x1 = (float)punkty[m + l * ilosc_rownol, 0];
					y1 = (float)punkty[m + l * ilosc_rownol, 1];
					z1 = (float)punkty[m + l * ilosc_rownol, 2];
					tf1 = (float)punkty[m + l * ilosc_rownol, 3];

					// Normals point from (x, y, z) to each vertex, divided by that distance to
					// give unit length.
					lh = (float)Math.Sqrt((x1-x)*(x1-x)+(y1-y)*(y1-y)+(z1-z)*(z1-z));
           
					x2 = (float)punkty[m + l * ilosc_rownol + 1, 0];
					y2 = (float)punkty[m + l * ilosc_rownol + 1, 1];
					z2 = (float)punkty[m + l * ilosc_rownol + 1, 2];
					tf2 = (float)punkty[m + l * ilosc_rownol + 1, 3];

					lv = (float)Math.Sqrt((x2-x)*(x2-x)+(y2-y)*(y2-y)+(z2-z)*(z2-z));
          
					x3 = (float)punkty[m + (l + 1) * ilosc_rownol + 1, 0];
					y3 = (float)punkty[m + (l + 1) * ilosc_rownol + 1, 1];
					z3 = (float)punkty[m + (l + 1) * ilosc_rownol + 1, 2];
					tf3 = (float)punkty[m + (l + 1) * ilosc_rownol + 1, 3];

					lw = (float)Math.Sqrt((x3-x)*(x3-x)+(y3-y)*(y3-y)+(z3-z)*(z3-z));

					x4 = (float)punkty[m + (l + 1) * ilosc_rownol, 0];
					y4 = (float)punkty[m + (l + 1) * ilosc_rownol, 1];
					z4 = (float)punkty[m + (l + 1) * ilosc_rownol, 2];
					tf4 = (float)punkty[m + (l + 1) * ilosc_rownol, 3];

					le = (float)Math.Sqrt((x4-x)*(x4-x)+(y4-y)*(y4-y)+(z4-z)*(z4-z));
					              
					// In cut mode the flags decide what is drawn; otherwise every cell is drawn
					// whatever its flags say.
					if(MainOpenGl.typGrafiki != "morpho3d" && (Parametry3d.x_cut || Parametry3d.y_cut || Parametry3d.z_cut || Parametry3d.x_cut2 || Parametry3d.y_cut2 || Parametry3d.z_cut2))
					{
						// punkt 1 => punkt 2
						if(tf1==0&&tf2!=0&&tf3!=0&&tf4!=0)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x2, y2, z2);         

							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x2, y2, z2);         
						 

							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x3, y3, z3);

							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x4, y4, z4);         
						}

						// punkt 2 => punkt 3
						if(tf1!=0&&tf2==0&&tf3!=0&&tf4!=0)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x1, y1, z1);         

							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x1, y1, z1);         
						 
							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x3, y3, z3);

							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x4, y4, z4);         
						}

						// punkt 3 => punkt 4
						if(tf1!=0&&tf2!=0&&tf3==0&&tf4!=0)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x1, y1, z1);         

							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x2, y2, z2);         
						 
							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x4, y4, z4);

							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x4, y4, z4);         
						}

						// punkt 4 => punkt 1
						if(tf1!=0&&tf2!=0&&tf3!=0&&tf4==0)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x1, y1, z1);         

							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x2, y2, z2);         
						 
							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x3, y3, z3);

							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x3, y3, z3);         
						}

						if(tf1!=0&&tf2!=0&&tf3!=0&&tf4!=0)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x1, y1, z1);         

							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x2, y2, z2);         
						 
							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x3, y3, z3);

							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x4, y4, z4);         
						}
					}
					else
					{
						// Forcing the flags to 1 makes the following test always true.
						tf1 = 1;
						tf2 = 1;
						tf3 = 1;
						tf4 = 1;

						if(tf1!=0&&tf2!=0&&tf3!=0&&tf4==1)
						{
							Gl.glNormal3f((x1-x)/lh, (y1-y)/lh, (z1-z)/lh);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
							Gl.glVertex3f(x1, y1, z1);         
					 
							Gl.glNormal3f((x2-x)/lv, (y2-y)/lv, (z2-z)/lv);
							Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
							Gl.glVertex3f(x2, y2, z2);         

							Gl.glNormal3f((x3-x)/lw, (y3-y)/lw, (z3-z)/lw);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
							Gl.glVertex3f(x3, y3, z3);
							
							Gl.glNormal3f((x4-x)/le, (y4-y)/le, (z4-z)/le);
							Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
							Gl.glVertex3f(x4, y4, z4);         
						}
					}
				}

				// Closes the ring by joining the last column (135) to column 0 of rows l and l+1.
				x1 = (float)punkty[(ilosc_rownol-1) + l * ilosc_rownol, 0];

				y1 = (float)punkty[(ilosc_rownol-1) + l * ilosc_rownol, 1];

				z1 = (float)punkty[(ilosc_rownol-1) + l * ilosc_rownol, 2];

				tf1 = (float)punkty[(ilosc_rownol-1) + l * ilosc_rownol, 3];

				la = (float)Math.Sqrt((x1-x)*(x1-x)+(y1-y)*(y1-y)+(z1-z)*(z1-z));
           
				x2 = (float)punkty[l * ilosc_rownol, 0];

				y2 = (float)punkty[l * ilosc_rownol, 1];

				z2 = (float)punkty[l * ilosc_rownol, 2];

				tf2 = (float)punkty[l * ilosc_rownol, 3];

				lb = (float)Math.Sqrt((x2-x)*(x2-x)+(y2-y)*(y2-y)+(z2-z)*(z2-z));
          
				x3 = (float)punkty[(l+1) * ilosc_rownol, 0];

				y3 = (float)punkty[(l+1) * ilosc_rownol, 1];

				z3 = (float)punkty[(l+1) * ilosc_rownol, 2];

				tf3 = (float)punkty[(l+1) * ilosc_rownol, 3];

				lc = (float)Math.Sqrt((x3-x)*(x3-x)+(y3-y)*(y3-y)+(z3-z)*(z3-z));

				x4 = (float)punkty[(ilosc_rownol-1) + (l+1) * ilosc_rownol, 0];

				y4 = (float)punkty[(ilosc_rownol-1) + (l+1) * ilosc_rownol, 1];

				z4 = (float)punkty[(ilosc_rownol-1) + (l+1) * ilosc_rownol, 2];

				tf4 = (float)punkty[(ilosc_rownol-1) + (l+1) * ilosc_rownol, 3];

				ld = (float)Math.Sqrt((x4-x)*(x4-x)+(y4-y)*(y4-y)+(z4-z)*(z4-z));

				// In cut mode a seam cell is drawn only when all four corners are visible; there
				// is no single-corner substitution here.
				if(MainOpenGl.typGrafiki != "morpho3d" && (Parametry3d.x_cut || Parametry3d.y_cut || Parametry3d.z_cut || Parametry3d.x_cut2 || Parametry3d.y_cut2 || Parametry3d.z_cut2))
				{
					// tf1 != 0 && tf2 != 0 && tf3 != 0 && tf4 != 0
					if(tf1!=0 && tf2!=0 && tf3!=0 && tf4!=0)
					{
						Gl.glNormal3f((x1-x)/la, (y1-y)/la, (z1-z)/la);
						// After the inner loop m equals 135, so the seam cell reuses the last
						// column's texture coordinates.
						Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
						Gl.glVertex3f(x1, y1, z1);         
			 
						Gl.glNormal3f((x2-x)/lb, (y2-y)/lb, (z2-z)/lb);
						Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
						Gl.glVertex3f(x2, y2, z2);         

						Gl.glNormal3f((x3-x)/lc, (y3-y)/lc, (z3-z)/lc);
						Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
						Gl.glVertex3f(x3, y3, z3);
					
						Gl.glNormal3f((x4-x)/ld, (y4-y)/ld, (z4-z)/ld);
						Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
						Gl.glVertex3f(x4, y4, z4);         
					}
				}
				else
				{
					tf1 = 1;
					tf2 = 1;
					tf3 = 1;
					tf4 = 1;
					if(tf1!=0 && tf2!=0 && tf3!=0 && tf4==1)
					{
						Gl.glNormal3f((x1-x)/la, (y1-y)/la, (z1-z)/la);
						Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * m);
						Gl.glVertex3f(x1, y1, z1);         
				
						Gl.glNormal3f((x2-x)/lb, (y2-y)/lb, (z2-z)/lb);
						Gl.glTexCoord2f(1.0f - gruh * l, 0.0f + grub * (m+1));
						Gl.glVertex3f(x2, y2, z2);         

						Gl.glNormal3f((x3-x)/lc, (y3-y)/lc, (z3-z)/lc);
						Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * (m+1));
						Gl.glVertex3f(x3, y3, z3);
					
						Gl.glNormal3f((x4-x)/ld, (y4-y)/ld, (z4-z)/ld);
						Gl.glTexCoord2f(1.0f - gruh * (l+1), 0.0f + grub * m);
						Gl.glVertex3f(x4, y4, z4);         
					}
				}
			}

			Gl.glEnd();
		}

		//funkcja rysujaca kulke(otwor)
		public static void drawSphere(float x, float y, float z, float radi)
		{
			// The push/pop pair keeps the translation local; the sphere is drawn with texture[1],
			// and on return texturing is disabled and texture[0] is bound.
			Gl.glPushMatrix();
			Gl.glTranslatef(x, y, z);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, Generate3dOGL.texture[1]);
			Gl.glEnable(Gl.GL_TEXTURE_2D);
			Gl.glColor3f(1.0f, 1.0f, 1.0f);
			// 20 slices and 20 stacks at radius radi, followed by a single point at the centre.
			Glut.glutSolidSphere(radi, 20, 20);
			Gl.glBegin(Gl.GL_POINTS);
			Gl.glVertex3f(0, 0, 0);			
			Gl.glEnd();   
			Gl.glDisable(Gl.GL_TEXTURE_2D);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, Generate3dOGL.texture[0]);
			Gl.glPopMatrix();
		}

		//funkcja rysujaca sciezke rozwijania otworow
		public static void drawPath(int ile)
		{
			// Draws a red polyline through the openings of the first ile chambers of
			// Generate3dOGL.komory, with lighting off so the colour shows flat; with ile below 2
			// no segment appears.
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3f(1.0f, 0.0f, 0.0f);
			Gl.glBegin(Gl.GL_LINE_STRIP);
			for(int i=0; i<ile; ++i)
				Gl.glVertex3f(Generate3dOGL.komory[i].otwrX, Generate3dOGL.komory[i].otwrY, Generate3dOGL.komory[i].otwrZ);
			Gl.glEnd();
			// Resets the colour to white and turns lighting back on regardless of its earlier
			// state.
			Gl.glColor3f(1.0f, 1.0f, 1.0f);
			Gl.glEnable(Gl.GL_LIGHTING);
		}
	}
}
