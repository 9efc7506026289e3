/*
 * Writes a plain-text report about a generated model: the starting parameters, the distance
 * between each pair of consecutive chamber endings, the angles at every middle ending of three
 * consecutive chambers, and then the coordinates of every ending and every centre. ujscia3d reads
 * Generate3dOGL.komory and ujscia2d reads Generate2dOGL.komory, and each expects at least
 * liczba_kul chambers there. The file is created or overwritten, and any exception inside the try
 * only shows the save-error message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.FreeGlut;

namespace Otwornice
{
	public class Ujscia
	{
		public Ujscia()
		{
		}
		/// <summary>
		/// Straight-line distance between two points in 3D.
		/// </summary>
		public static double odl3d(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			return Math.Sqrt((x2-x1)*(x2-x1)+(y2-y1)*(y2-y1)+(z2-z1)*(z2-z1));
		}//odl3d
		public static double odl2d(double x1, double y1, double x2, double y2)
		{
			return Math.Sqrt((x2-x1)*(x2-x1)+(y2-y1)*(y2-y1));
		}

		public static void ujscia3d(string filename, Parametry3d parametry3d)
		{
			try
			{
				using (FileStream file = new FileStream(filename, FileMode.Create))
				using (StreamWriter zapisz = new StreamWriter(file))
				{

					// The labels do not match the field names: GF prints startRadius and Gamma
					// prints startFi.
					zapisz.Write("TF    = "+parametry3d.startTf+"\r\n");
					zapisz.Write("GF    = "+parametry3d.startRadius+"\r\n");
					zapisz.Write("Gamma = "+parametry3d.startFi+"\r\n");
					zapisz.Write("Beta  = "+parametry3d.startBeta+"\r\n");
					zapisz.Write("Kx    = "+parametry3d.startKx+"\r\n");
					zapisz.Write("Ky    = "+parametry3d.startKy+"\r\n");
					zapisz.Write("Kz    = "+parametry3d.startKz+"\r\n");
					zapisz.Write("\r\n");

					zapisz.Write(LanguageStrings.odleglosciPomiedzyUjsciamiKomor + "\r\n");
					zapisz.Write("+----------------------------------------------------------+\r\n");
					zapisz.Write("|      A       |       B       |      sqrt(B*B - A*A)      |\r\n");
					zapisz.Write("+----------------------------------------------------------+\r\n");
					// Row i compares chambers i-1 and i (zero-based) but prints them as the
					// 1-based numbers i and i+1, so a model with n chambers gives n-1 rows.
					for(int i=1; i<parametry3d.liczba_kul; i++)
					{
						zapisz.Write("|      ");
						zapisz.Write(i<10 ? "0"+i : ""+i);
						zapisz.Write("      ");
						zapisz.Write("|      ");
						zapisz.Write((i+1)<10 ? "0"+(i+1) : ""+(i+1));
						zapisz.Write("       ");
						zapisz.Write("|");

						double odl = odl3d(Generate3dOGL.komory[i].otwrX, Generate3dOGL.komory[i].otwrY, Generate3dOGL.komory[i].otwrZ,
							Generate3dOGL.komory[i-1].otwrX, Generate3dOGL.komory[i-1].otwrY, Generate3dOGL.komory[i-1].otwrZ);
						// The format gives at least two integer digits and exactly two decimals,
						// so 5.237 becomes "05.24".
						string odleglosc = odl.ToString("##00.00");
						// Left padding right-aligns the number in 16 characters, so "05.24" is
						// preceded by 11 spaces.
						for(int j=0; j<16-odleglosc.Length; j++)
							zapisz.Write(" ");
						zapisz.Write(""+odleglosc);
						zapisz.Write("           ");
						zapisz.Write("|");
						zapisz.Write("\r\n");
					}//for
					zapisz.Write("+----------------------------------------------------------+\r\n");

					// An angle needs three endings, so this table is written only when the model
					// has at least three chambers.
					if(parametry3d.liczba_kul>=3)
					{
						zapisz.Write("\r\n");
						zapisz.Write(LanguageStrings.katyPomiedzyUjsciamiKomorStopnie + "\r\n");
						zapisz.Write("+----------------------------------------------------------+\r\n");
						zapisz.Write("|N-2|N-1| N |        Gamma         |          Beta         |\r\n");
						zapisz.Write("+----------------------------------------------------------+\r\n");
						for(int i=2; i<parametry3d.liczba_kul; i++)
						{
							// Both vectors start at the middle ending (i-1): one points back to
							// ending i-2 and one forward to ending i.
							double x12 = Generate3dOGL.komory[i-2].otwrX - Generate3dOGL.komory[i-1].otwrX;
							double y12 = Generate3dOGL.komory[i-2].otwrY - Generate3dOGL.komory[i-1].otwrY;
							double z12 = Generate3dOGL.komory[i-2].otwrZ - Generate3dOGL.komory[i-1].otwrZ;
							double x13 = Generate3dOGL.komory[i].otwrX - Generate3dOGL.komory[i-1].otwrX;
							double y13 = Generate3dOGL.komory[i].otwrY - Generate3dOGL.komory[i-1].otwrY;
							double z13 = Generate3dOGL.komory[i].otwrZ - Generate3dOGL.komory[i-1].otwrZ;

							// Atan2(x, y) gives the azimuth in the XY plane measured from the Y
							// axis. Atan2 of the horizontal length and z gives the angle from the
							// Z axis.
							double gammaA = Math.Atan2(x12, y12);
							double betaA = Math.Atan2(Math.Sqrt(x12*x12+y12*y12), z12);
							double gammaN = Math.Atan2(x13, y13);
							double betaN = Math.Atan2(Math.Sqrt(x13*x13+y13*y13), z13);
							// The factor converts radians to degrees. A difference over 180 is
							// replaced by 360 minus it, so 350 becomes 10. For vectors (0,1,0) and
							// (1,0,0) gamma is 90 and beta is 0.
							double gammaStopnie = Math.Abs((gammaA-gammaN)*57.29577951308232);
							if(gammaStopnie > 180) gammaStopnie = 360-gammaStopnie;
							double betaStopnie = Math.Abs((betaA-betaN)*57.29577951308232);
						
							zapisz.Write("| ");
							// The three columns show the 1-based numbers of chambers i-2, i-1 and
							// i.
							zapisz.Write((i-1)<10 ? "0"+(i-1) : ""+(i-1));
							zapisz.Write("| ");
							zapisz.Write(i<10 ? "0"+i : ""+i);
							zapisz.Write("| ");
							zapisz.Write((i+1)<10 ? "0"+(i+1) : ""+(i+1));
							zapisz.Write("|");
							string gammaStr = gammaStopnie.ToString("##00.00");
							for(int j=0; j<13-gammaStr.Length; j++)
								zapisz.Write(" ");
							zapisz.Write(""+gammaStr);
							zapisz.Write("         ");
							zapisz.Write("|");
							string betaStr = betaStopnie.ToString("##00.00");
							for(int j=0; j<14-betaStr.Length; j++)
								zapisz.Write(" ");
							zapisz.Write(""+betaStr);		
							zapisz.Write("         ");
							zapisz.Write("|");
							zapisz.Write("\r\n");
						}//for
						zapisz.Write("+----------------------------------------------------------+\r\n");
					}//if

					zapisz.Write("\r\n");
					zapisz.Write(LanguageStrings.wspolrzedneUjsc + "\r\n");
					for(int i=0; i<parametry3d.liczba_kul; i++)
					{
						// Endings and centres are listed for every chamber, numbered from 1, in
						// the same two-digit format as the tables.
						zapisz.Write(LanguageStrings.komoraNr+" "+(i+1)+": ("+Generate3dOGL.komory[i].otwrX.ToString("##00.00")+"; "+Generate3dOGL.komory[i].otwrY.ToString("##00.00")+"; "+Generate3dOGL.komory[i].otwrZ.ToString("##00.00")+")\r\n");
					}

					zapisz.Write("\r\n");
					zapisz.Write(LanguageStrings.wspolrzedneSrodkow + "\r\n");
					for(int i=0; i<parametry3d.liczba_kul; i++)
					{
						zapisz.Write(LanguageStrings.komoraNr+" "+(i+1)+": ("+Generate3dOGL.komory[i].srodekX.ToString("##00.00")+"; "+Generate3dOGL.komory[i].srodekY.ToString("##00.00")+"; "+Generate3dOGL.komory[i].srodekZ.ToString("##00.00")+")\r\n");
					}

					zapisz.Close();
					file.Close();
				}
			}//try
			catch
			{
				// The error is not rethrown, so the caller cannot tell whether the report was
				// written.
				MessageBox.Show(LanguageStrings.bladZapisu, LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}//ujscia3D
		
		/// <summary>
		/// The 2D counterpart of ujscia3d: the same sections without Z coordinates and without the
		/// Beta column.
		/// </summary>
		public static void ujscia2d(string filename, Parametry2d parametry2d)
		{
			try
			{
				using (FileStream file = new FileStream(filename, FileMode.Create))
				using (StreamWriter zapisz = new StreamWriter(file))
				{

					zapisz.Write("TF    = "+parametry2d.startTf+"\r\n");
					zapisz.Write("GF    = "+parametry2d.startRadius+"\r\n");
					// In the 2D report the Gamma line prints startBeta.
					zapisz.Write("Gamma = "+parametry2d.startBeta+"\r\n");
					zapisz.Write("Kx    = "+parametry2d.startKx+"\r\n");
					zapisz.Write("Ky    = "+parametry2d.startKy+"\r\n");
					zapisz.Write("\r\n");

					zapisz.Write(LanguageStrings.odleglosciPomiedzyUjsciamiKomor + "\r\n");
					zapisz.Write("+----------------------------------------------------------+\r\n");
					zapisz.Write("|      A       |       B       |     sqrt(B*B - A*A)       |\r\n");
					zapisz.Write("+----------------------------------------------------------+\r\n");
					for(int i=1; i<parametry2d.liczba_kul; i++)
					{
						zapisz.Write("|      ");
						zapisz.Write(i<10 ? "0"+i : ""+i);
						zapisz.Write("      ");
						zapisz.Write("|      ");
						zapisz.Write((i+1)<10 ? "0"+(i+1) : ""+(i+1));
						zapisz.Write("       ");
						zapisz.Write("|");

						double odl = odl2d(Generate2dOGL.komory[i].otwrX, Generate2dOGL.komory[i].otwrY,
							Generate2dOGL.komory[i-1].otwrX, Generate2dOGL.komory[i-1].otwrY);
						string odleglosc = odl.ToString("##00.00");
						for(int j=0; j<16-odleglosc.Length; j++)
							zapisz.Write(" ");
						zapisz.Write(""+odleglosc);
						zapisz.Write("           ");
						zapisz.Write("|");
						zapisz.Write("\r\n");
					}//for
					zapisz.Write("+----------------------------------------------------------+\r\n");

					if(parametry2d.liczba_kul>=3)
					{
						zapisz.Write("\r\n");
						zapisz.Write(LanguageStrings.katyPomiedzyUjsciamiKomorStopnie + "\r\n");
						zapisz.Write("+----------------------------------+\r\n");
						zapisz.Write("|N-2|N-1| N |        Gamma         |\r\n");
						zapisz.Write("+----------------------------------+\r\n");
						for(int i=2; i<parametry2d.liczba_kul; i++)
						{
							double x12 = Generate2dOGL.komory[i-2].otwrX - Generate2dOGL.komory[i-1].otwrX;
							double y12 = Generate2dOGL.komory[i-2].otwrY - Generate2dOGL.komory[i-1].otwrY;
							double x13 = Generate2dOGL.komory[i].otwrX - Generate2dOGL.komory[i-1].otwrX;
							double y13 = Generate2dOGL.komory[i].otwrY - Generate2dOGL.komory[i-1].otwrY;

							// Each vector runs from the middle ending, and the angle is folded
							// into 0 to 180 degrees just as in ujscia3d.
							double gammaA = Math.Atan2(x12, y12);
							double gammaN = Math.Atan2(x13, y13);
							double gammaStopnie = Math.Abs((gammaA-gammaN)*57.29577951308232);
							if(gammaStopnie > 180) gammaStopnie = 360-gammaStopnie;
						
							zapisz.Write("| ");
							zapisz.Write((i-1)<10 ? "0"+(i-1) : ""+(i-1));
							zapisz.Write("| ");
							zapisz.Write(i<10 ? "0"+i : ""+i);
							zapisz.Write("| ");
							zapisz.Write((i+1)<10 ? "0"+(i+1) : ""+(i+1));
							zapisz.Write("|");
							string gammaStr = gammaStopnie.ToString("##00.00");
							for(int j=0; j<13-gammaStr.Length; j++)
								zapisz.Write(" ");
							zapisz.Write(""+gammaStr);
							zapisz.Write("         ");
							zapisz.Write("|");
							zapisz.Write("\r\n");
						}//for
						zapisz.Write("+----------------------------------+\r\n");
					}//if

					zapisz.Write("\r\n");
					zapisz.Write(LanguageStrings.wspolrzedneUjsc + "\r\n");
					for(int i=0; i<parametry2d.liczba_kul; i++)
					{
						zapisz.Write(LanguageStrings.komoraNr+" "+(i+1)+": ("+Generate2dOGL.komory[i].otwrX.ToString("##00.00")+"; "+Generate2dOGL.komory[i].otwrY.ToString("##00.00")+")\r\n");
					}

					zapisz.Write("\r\n");
					zapisz.Write(LanguageStrings.wspolrzedneSrodkow + "\r\n");
					for(int i=0; i<parametry2d.liczba_kul; i++)
					{
						zapisz.Write(LanguageStrings.komoraNr+" "+(i+1)+": ("+Generate2dOGL.komory[i].srodekX.ToString("##00.00")+"; "+Generate2dOGL.komory[i].srodekY.ToString("##00.00")+")\r\n");
					}

					zapisz.Close();
					file.Close();
				}
			}//try
			catch
			{
				MessageBox.Show(LanguageStrings.bladZapisu, LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}//ujscia2d

	}//class Ujscia
}//namespace Otwornice
