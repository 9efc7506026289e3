/*
 * GLUT callbacks for a 2D comparison view that lays out Morfo2d2.osX by Morfo2d2.osY foraminifera
 * models in a grid, each cell drawing its chambers rotated by its own angle in rot, with axis
 * labels taken from Morfo2d2.opisyX and opisyY. All state is static and shared by the draw,
 * keyboard, special-key, mouse and motion callbacks. A left click redraws the grid with one
 * identifying colour per cell, reads the pixel under the cursor and switches to single view for
 * the matching cell. In single view that cell is drawn normally and every other cell in dark red,
 * the arrow keys move the selection, and space opens a parameter form for it.
 */
using Tao.OpenGl;
using Tao.FreeGlut;

namespace Otwornice
{
	public class Morfo2d2OGL
	{
		public static bool okno = false;

		//-----INICJACJA ORAZ GŁÓWNE FUNKCJE OPENGL-----//
		public static double[] viewCenter = new double[2];
		/// <summary>
		/// Page Up/Down and right-button drags change both entries by the same amount, and both
		/// handlers clamp them to the range 0.1 to 100000.
		/// </summary>
		public static double[] viewSize = new double[]{60,60};
		/// <summary>
		/// Drag mode set by glutMouse and read by glutMotion: -1 none, 1 left, 2 right, 5 middle, 7
		/// Shift plus left.
		/// </summary>
		private static int mButton = -1;
		private static int mOldY, mOldX;
		public static bool ustawiac = true;
		public static ZmianaPojMorfo2d zmianaPojMorfo = new ZmianaPojMorfo2d(new Srodek(0,0));
		/// <summary>
		/// When true, drawMorpho2d draws picking colours instead of the visible image and skips the
		/// buffer swap.
		/// </summary>
		private static bool testowaniePicka = false;
		/// <summary>
		/// Rebuilt on every draw and indexed [column, row], holding the grid position of each cell.
		/// </summary>
		public static Srodek[,] srodki;

		public static void drawMorpho2d()
		{
			// The grid is drawn unlit and untextured, so all six lights are switched off first.
			Gl.glDisable(Gl.GL_LIGHT0);
			Gl.glDisable(Gl.GL_LIGHT1);
			Gl.glDisable(Gl.GL_LIGHT2);
			Gl.glDisable(Gl.GL_LIGHT3);
			Gl.glDisable(Gl.GL_LIGHT4);
			Gl.glDisable(Gl.GL_LIGHT5);

			// These six checkboxes on the main form are unchecked on every redraw of this view.
			MainOpenGl.formularz.checkBox1.Checked = false;
			MainOpenGl.formularz.checkBox2.Checked = false;
			MainOpenGl.formularz.checkBox3.Checked = false;
			MainOpenGl.formularz.checkBox10.Checked = false;
			MainOpenGl.formularz.checkBox11.Checked = false;
			MainOpenGl.formularz.checkBox12.Checked = false;

			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT |
				Gl.GL_DEPTH_BUFFER_BIT);

			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glDisable(Gl.GL_TEXTURE_2D);
			Gl.glPushMatrix();

			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT); // czyszczony jest ekran i bufor głębokości

			// Every cell angle is reset to 90 degrees only while ustawiac is true; it becomes
			// false at the end of the first draw, so later rotations survive redraws.
			if(ustawiac)
			{
				rot = new float[Morfo2d2.osX,Morfo2d2.osY];
				for(int i=0; i<Morfo2d2.osX; i++)
					for(int j=0; j<Morfo2d2.osY; j++)
						rot[i,j] = 90;
			}//if

			
			//ETYKIETY
			double pokazOpisX = -(odsuniecieX*(Morfo2d2.osX/2))-1;
			double pokazOpisY = (odsuniecieY*(Morfo2d2.osY/2))+odsuniecieOpisowY+odsuniecieY;
			Gl.glColor3ub(255, 255, 255);
			for(int i=0; i<Morfo2d2.osX; i++)
			{
				Gl.glRasterPos3d(pokazOpisX, pokazOpisY, 0);
				Glut.glutBitmapString(Glut.GLUT_BITMAP_HELVETICA_18, ""+Morfo2d2.opisyX[i]);
				pokazOpisX += odsuniecieX;
			}
			//dodatkowe
			double pokazDodX = -(odsuniecieX*(Morfo2d2.osX/2))-odsuniecieOpisowX-odsuniecieX;
			double pokazDodY = (odsuniecieY*(Morfo2d2.osY/2));
			for(int i=0; i<Morfo2d2.osY; i++)
			{
				Gl.glRasterPos3d(pokazDodX, pokazDodY, 0);
				Glut.glutBitmapString(Glut.GLUT_BITMAP_HELVETICA_18, ""+Morfo2d2.opisyY[i]);
				pokazDodY -= odsuniecieY;
			}


			//tworzenie tablicy srodkow
			srodki = new Srodek[Morfo2d2.osX, Morfo2d2.osY];
			double startX = -(odsuniecieX*(Morfo2d2.osX/2));
			double startY = (odsuniecieY*(Morfo2d2.osY/2));
			for(int j=0; j<Morfo2d2.osY; j++)
			{
				for(int i=0; i<Morfo2d2.osX; i++)
				{
					srodki[i,j] = new Srodek(startX, startY);
					startX += odsuniecieX;
				}
				startY -= odsuniecieY;
				startX = -(odsuniecieX*(Morfo2d2.osX/2));
			}

			//rysowanie odpowiednich liniowek
			for(int i=0; i<Morfo2d2.osX; i++)
			{
				for(int j=0; j<Morfo2d2.osY; j++)
				{
					// Each cell gets its own matrix: translate to its centre, then rotate about Z
					// by that cell's angle, so the rotations of neighbouring cells never affect
					// one another.
					Gl.glPushMatrix();
					Gl.glTranslated(srodki[i,j].X, srodki[i,j].Y, 0);
					Gl.glRotatef(rot[i,j] , 0, 0, 1);
					for(int k=0; k<Morfo2d2.parametry2d[i,j].liczba_kul; k++)
					{
						// The picking colour encodes the cell: red 1, green i+1, blue j+1.
						// glutMouse decodes green and blue back to the indices.
						if(testowaniePicka)
						{
							Gl.glPointSize(1);
							Gl.glColor3ub(1,(byte)(i+1),(byte)(j+1));
							GeneracjaOkregow2d.drawchamb(Morfo2d2.komory2d[i,j][k].points, true);
						}
						else
						{
							// In single view only the selected cell shows its chamber endings as
							// blue points; the other cells are drawn dark red without endings.
							if(wyswietlaniePojedyncze)
							{
								if((int)przestrzenDoPokazania.X==i && (int)przestrzenDoPokazania.Y == j)
								{
									GeneracjaOkregow2d.drawchamb(Morfo2d2.komory2d[i,j][k].points);
									Gl.glPointSize(3);
									Gl.glColor3d(0,0,1);
									Gl.glBegin(Gl.GL_POINTS);
									Gl.glVertex2f(Morfo2d2.komory2d[i,j][k].otwrX, Morfo2d2.komory2d[i,j][k].otwrY);
									Gl.glEnd();
									Gl.glColor3d(1,1,1);
									Gl.glPointSize(1);
								}//if
								else
									GeneracjaOkregow2d.drawchamb(Morfo2d2.komory2d[i,j][k].points, new double[3] {0.6f, 0, 0});
							}//if
							else
							{
								GeneracjaOkregow2d.drawchamb(Morfo2d2.komory2d[i,j][k].points);
								Gl.glPointSize(3);
								Gl.glColor3d(0,0,1);
								Gl.glBegin(Gl.GL_POINTS);
								Gl.glVertex2f(Morfo2d2.komory2d[i,j][k].otwrX, Morfo2d2.komory2d[i,j][k].otwrY);
								Gl.glEnd();
								Gl.glColor3d(1,1,1);
								Gl.glPointSize(1);
							}//else
						}//else
					}//for k
					Gl.glPopMatrix();
				}//for j
			}//for i
			
			Gl.glPopMatrix();

			Gl.glFlush();
			// Skipping the swap keeps the colour-coded picking image off screen, in the back
			// buffer that glReadPixels reads in glutMouse.
			if(!testowaniePicka)
				Glut.glutSwapBuffers();

			ustawiac = false;
			// Lighting and texturing are switched back on as the draw finishes, leaving them
			// enabled for whatever draws next.
			Gl.glEnable(Gl.GL_LIGHTING);
			Gl.glEnable(Gl.GL_TEXTURE_2D);
		}//drawMorpho2d


		public static void reshape(int w, int h)  // funkcja reshape
		{	
			Gl.glViewport(0, 0, w, h); // odpowiednie ustawienie rozmiarów widoku
		}//reshape

		public static bool wyswietlaniePojedyncze = false;
		public static Srodek przestrzenDoPokazania;
		
		/// <summary>
		/// Page Up/Down zoom by 2 units per press; the arrow keys move the single-view selection
		/// and are clamped to the grid edges.
		/// </summary>
		public static void special(int key, int x, int y) // funkcja wywoływana przy wciśnięciu klawiszy specjalnych
		{
			switch(key) // w zależności od klawisza
			{		
				case Glut.GLUT_KEY_PAGE_UP: // Page Up
					viewSize[0] -= 2.0; // zmniejszane jest pole widoczności
					viewSize[1] -= 2.0;
					break;  

				case Glut.GLUT_KEY_PAGE_DOWN: // Page Down
					viewSize[0] += 2.0; // zwiększane jest pole widoczności
					viewSize[1] += 2.0;
					break;  
				case Glut.GLUT_KEY_LEFT: // Strzałka w lewo
					if(wyswietlaniePojedyncze)
						if((przestrzenDoPokazania.X-=1)<0)
							przestrzenDoPokazania.X = 0;
					break;  
				case Glut.GLUT_KEY_RIGHT: // Strzałka w prawo
					if(wyswietlaniePojedyncze)
						if((przestrzenDoPokazania.X+=1)>(Morfo2d2.osX-1))
							przestrzenDoPokazania.X = (Morfo2d2.osX-1);
					break;  
				case Glut.GLUT_KEY_UP: // Strzałka do góry
					if(wyswietlaniePojedyncze)
						if((przestrzenDoPokazania.Y-=1)<0)
							przestrzenDoPokazania.Y = 0;
					break;  
				case Glut.GLUT_KEY_DOWN: // Strzałka w dół
					if(wyswietlaniePojedyncze)
						if((przestrzenDoPokazania.Y+=1)>(Morfo2d2.osY-1))
							przestrzenDoPokazania.Y = (Morfo2d2.osY-1);
					break;  
			}//switch

			// The clamp runs after every special key, including keys that did not change the zoom.
			if(viewSize[0]<0.1)
			{
				viewSize[0]=0.1;
				viewSize[1]=0.1;
			}
			if(viewSize[0]>100000)
			{
				viewSize[0]=100000;
				viewSize[1]=100000;
			}
		}//special

		/// <summary>
		/// Spacing between cell centres, and extra label offsets, all changed from the keyboard.
		/// </summary>
		public static int odsuniecieX = 10;
		public static int odsuniecieY = 10;
		public static double odsuniecieOpisowX = 0;
		public static double odsuniecieOpisowY = 0;
		
		/// <summary>
		/// Esc leaves single view; space reopens the parameter form for the selected cell,
		/// disposing the previous form first. Punctuation keys change spacing and label offsets,
		/// and s opens the screenshot save dialog.
		/// </summary>
		public static void keyboard(byte key, int x, int y) // funkcja wywoływana przy wciśnięciu klawiszy alfanumerycznych
		{	
			switch(key)
			{
				case 27: // Esc
					wyswietlaniePojedyncze = false;
					break;
				case 32: // spacja
					if(wyswietlaniePojedyncze)
					{
						zmianaPojMorfo.Dispose();
						zmianaPojMorfo = new ZmianaPojMorfo2d(przestrzenDoPokazania);
						zmianaPojMorfo.Show();
					}//if
					break;
				case 39: // '
	                    odsuniecieOpisowX+=0.5;
					break;
				case 47: // /
                    odsuniecieOpisowY+=0.5;
					break;
				case 45: // -
					odsuniecieX+=1;
					break;
				// The spacing never drops below 1, which keeps cells from overlapping at one
				// point.
				case 61: // + rowna =
					if(odsuniecieX>1)
						odsuniecieX-=1;
					break;
				case 46: // .
					if(odsuniecieOpisowY>0)
					    odsuniecieOpisowY-=0.5;
					break;
				case 115: // s
                    // The suggested file name is the screenshot text followed by a counter padded
                    // to two digits, so 7 becomes "07" and 12 stays "12".
                    MainOpenGl.formularz.saveFileDialog2.FileName = LanguageStrings.zrzut+((MainOpenGl.formularz.numerZrzutu<10)?"0"+MainOpenGl.formularz.numerZrzutu:""+MainOpenGl.formularz.numerZrzutu);
					MainOpenGl.formularz.saveFileDialog2.ShowDialog();
					break;
				case 93: // ]
					odsuniecieY+=1;
					break;
				case 91: // [
					if(odsuniecieY>1)
						odsuniecieY-=1;
					break;
				case 92: // \
					if(odsuniecieOpisowX>0)
					    odsuniecieOpisowX-=0.5;
					break;
			}//switch
			
		}//klawiatura

		public static void glutMouse(int button, int state, int x, int y)
		{
			if (state == Glut.GLUT_DOWN)
			{
				mOldX = x;
				mOldY = y;
				switch (button)
				{
					case Glut.GLUT_LEFT_BUTTON:
						// Shift plus left drag rotates every cell at once; a plain left click
						// picks a cell.
						if (Glut.glutGetModifiers() == Glut.GLUT_ACTIVE_SHIFT) 
							mButton = 7;
						else
						{
							if(!wyswietlaniePojedyncze)
							{
								// Picking pass: draw the colour-coded image, read the single pixel
								// under the cursor, then redraw normally.
								testowaniePicka = true;
								drawMorpho2d();
								int[] viewport = new int[4];
								byte[] pixel = new byte[3];
								Gl.glGetIntegerv(Gl.GL_VIEWPORT, viewport);
								// GLUT counts y from the top of the window, while glReadPixels
								// counts it from the bottom, so y is flipped using the viewport
								// height.
								Gl.glReadPixels(x, viewport[3]-y, 1,1,
									Gl.GL_RGB, Gl.GL_UNSIGNED_BYTE, pixel);
								bool znaleziono = false;
								for(int i=0; i<Morfo2d2.osX; i++)
								{
									for(int j=0; j<Morfo2d2.osY; j++)
										if((byte)(i+1) == pixel[1] && (byte)(j+1) == pixel[2])
										{
											testowaniePicka = false;
											przestrzenDoPokazania = new Srodek(i,j);
											wyswietlaniePojedyncze = true;
											znaleziono = true;
											break;
										}//if
									if(znaleziono)
										break;
								}
								testowaniePicka = false;
								drawMorpho2d();
							}//if
							mButton = 1;
						}//else
						break;
					case Glut.GLUT_RIGHT_BUTTON:
						mButton = 2;
						break;
					case Glut.GLUT_MIDDLE_BUTTON:
						mButton = 5;
						break;
				}
			}//if
			else if (state == Glut.GLUT_UP) 
				mButton = -1;
		
		}//glutMouse

		/// <summary>
		/// One angle per cell in degrees, resized to the current grid whenever drawMorpho2d runs
		/// with ustawiac set.
		/// </summary>
		public static float[,] rot = new float[Morfo2d2.osX, Morfo2d2.osY];
		
		public static void glutMotion(int x, int y)
		{
			// An upward drag (y decreasing) subtracts from all angles, and clamp keeps each one in
			// range.
			if (mButton == 7)
				for(int j=0; j<Morfo2d2.osY; j++)
					for(int i=0; i<Morfo2d2.osX; i++)
					{
						rot[i,j]-=(mOldY - y);
						clamp(ref rot[i,j]);
					}//for

			// In single view a left drag turns only the selected cell, with the opposite sign to
			// the Shift drag.
			if (mButton == 1 && wyswietlaniePojedyncze)
			{
				rot[(int)przestrzenDoPokazania.X,(int)przestrzenDoPokazania.Y]+=(mOldY - y);
				clamp(ref rot[(int)przestrzenDoPokazania.X,(int)przestrzenDoPokazania.Y]);
			}//if

			if (mButton == 5) 
			{
				// Middle drag pans by 0.08 units for each pixel moved.
				viewCenter[0]+=(mOldX - x)*0.08;
				viewCenter[1]-=(mOldY - y)*0.08;
			}//if
			if (mButton == 2) 
			{
				// Right drag zooms by 0.3 units for each vertical pixel, clamped like the Page
				// Up/Down keys.
				viewSize[0]-=(mOldY - y)*0.3;
				viewSize[1]-=(mOldY - y)*0.3;

				if(viewSize[0]<0.1)
				{
					viewSize[0]=0.1;
					viewSize[1]=0.1;
				}//if

				if(viewSize[0]>100000)
				{
					viewSize[0]=100000;
					viewSize[1]=100000;
				}
			}//if
			// Storing the current position makes each motion event apply only the movement since
			// the previous event.
			mOldX = x;
			mOldY = y;
		}//glutMotion


		/// <summary>
		/// Any angle beyond ±360 is reset to 0 rather than wrapped, so 361 becomes 0, not 1.
		/// </summary>
		public static void clamp(ref float v)
		{
			if(v>360 || v<-360)
				v = 0;
		}//clamp
	}//class Morfo2d2OGL
}//namespace Otwornice
