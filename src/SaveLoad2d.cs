/*
 * Writes the 2D-mode settings to INI-style text files and reads them back, in two forms.
 * save2dParams and load2dParams handle a single Parametry2d together with the chamber array in
 * Generate2dOGL.komory. saveMorfo2d and loadMorfo2d handle a grid of such parameter sets and
 * chamber arrays, stored in static fields of Morfo2d2 and Morfo2d2OGL. The writers build each "key
 * = value" line by hand, and the readers fetch the same keys by section and name through
 * PropertiesReader.IniReadValue, so every key and section string must match on both sides. Each
 * method catches any exception and shows a message box; the loaders also return false.
 */
namespace Otwornice
{
	using System;

	/// <summary>
	/// Stateless static helpers. All data comes from the Parametry2d argument or from static fields
	/// of other classes, and loading writes its results back into those same places.
	/// </summary>
	public class SaveLoad2d
	{
		/// <summary>
		/// Writes the single-space settings to filename in the format load2dParams expects.
		/// Failures are reported to the user and are not passed to the caller.
		/// </summary>
		public static void save2dParams(string filename, Parametry2d parametry2d)
		{
			try
			{
				// FileMode.Create truncates an existing file, so an exception partway through
				// leaves only the lines written before it.
				using (var fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create))
				using (var text_file = new System.IO.StreamWriter(fileStream))
				{

					// A comment line starting with ';' comes first, then the single [OTWORNICE]
					// section that holds every key of this format.
					text_file.Write("; Otwornice - ustawienia dla trybu 2d\r\n");
					text_file.Write("[OTWORNICE]\r\n");
					// The flag comes from the static Otwornice.odrywanie2d, not from the argument.
					// Concatenating a bool produces "True" or "False", and Convert.ToBoolean
					// accepts both on load.
					text_file.Write("Odrywanie = " + Otwornice.odrywanie2d + "\r\n");
					text_file.Write("Ilosc_kul = " + parametry2d.liczba_kul.ToString() + "\r\n");
					text_file.Write("Losowy_Tf = " + parametry2d.randomTf.ToString() + "\r\n");
					text_file.Write("Losowy_promien = " + parametry2d.randomRadius.ToString() + "\r\n");
					text_file.Write("Losowa_beta = " + parametry2d.randomBeta.ToString() + "\r\n");
					text_file.Write("Losowy_kx = " + parametry2d.randomKx.ToString() + "\r\n");
					text_file.Write("Losowy_ky = " + parametry2d.randomKy.ToString() + "\r\n");
					text_file.Write("Tf = " + parametry2d.startTf.ToString() + "\r\n");
					text_file.Write("Promien = " + parametry2d.startRadius.ToString() + "\r\n");
					text_file.Write("Beta = " + parametry2d.startBeta.ToString() + "\r\n");
					text_file.Write("Kx = " + parametry2d.startKx.ToString() + "\r\n");
					text_file.Write("Ky = " + parametry2d.startKy.ToString() + "\r\n");

					// liczba_kul bounds indexing into both parametryKul2d and
					// Generate2dOGL.komory, so both arrays must have at least that many elements;
					// otherwise the index exception falls into the catch below.
					for (var i = 0; i < parametry2d.liczba_kul; i++)
					{
						// Per-ball keys are prefixed with the index; for i = 2 this writes
						// "Kula2_zmiana_promienia = ...".
						text_file.Write("Kula" + i.ToString() + "_zmiana_promienia = " +
						                parametry2d.parametryKul2d[i].div_radius_length.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_zmiana_wektora = " +
						                parametry2d.parametryKul2d[i].div_vector_length.ToString() + "\r\n");
						// Only the angle in degrees is stored, under the key suffix _kat_beta. The
						// radian value alpha is not written; load2dParams recomputes it.
						text_file.Write("Kula" + i.ToString() + "_kat_beta = " + parametry2d.parametryKul2d[i].alphaStopien.ToString() +
						                "\r\n");
						text_file.Write("Kula" + i.ToString() + "_kx = " + parametry2d.parametryKul2d[i].kx.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_ky = " + parametry2d.parametryKul2d[i].ky.ToString() + "\r\n");

						// Chamber geometry for the same index comes from the shared static
						// Generate2dOGL.komory array, not from the Parametry2d argument.
						text_file.Write("Kula" + i.ToString() + "_srodekX = " + Generate2dOGL.komory[i].srodekX.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_srodekY = " + Generate2dOGL.komory[i].srodekY.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_promien = " + Generate2dOGL.komory[i].promien.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_otwrX = " + Generate2dOGL.komory[i].otwrX.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_otwrY = " + Generate2dOGL.komory[i].otwrY.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_wektorTfX = " + Generate2dOGL.komory[i].wektorTfX.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_wektorTfY = " + Generate2dOGL.komory[i].wektorTfY.ToString() + "\r\n");
						text_file.Write("Kula" + i.ToString() + "_beta = " + Generate2dOGL.komory[i].beta.ToString() + "\r\n");
					}
					// Closing the writer flushes buffered text and closes the underlying stream.
					// The following Close and the using disposals then find nothing left open.
					text_file.Close();
					fileStream.Close();
				}
			}
			catch
			{
				// Catches every exception, including I/O and index errors, and only shows the
				// localized write-error message.
				System.Windows.Forms.MessageBox.Show(LanguageStrings.bladZapisu, LanguageStrings.blad, System.Windows.Forms.MessageBoxButtons.OK,
				                                     System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Fills parametry2d and replaces Generate2dOGL.komory from filename. Returns true only if
		/// every key was read and converted.
		/// </summary>
		public static bool load2dParams(string filename, Parametry2d parametry2d)
		{
			try
			{
				// Opening and immediately closing the file makes a missing or locked file throw
				// here, before any state is touched.
				var fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				fileStream.Close();

				// All further reads go through PropertiesReader by section and key. The order of
				// lines in the file therefore does not matter.
				var propertiesReader = new PropertiesReader(filename);

				// Kept in a local variable and applied only at the end, so a failed load leaves
				// the global flag as it was.
				var odrywanie = Convert.ToBoolean(propertiesReader.IniReadValue("OTWORNICE", "Odrywanie"));
				// Convert.ToInt16 throws on text outside -32768..32767. A negative count makes the
				// array allocations below throw as well, and both cases end in the catch.
				parametry2d.liczba_kul = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Ilosc_kul"));
				parametry2d.randomTf = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Losowy_Tf"));
				parametry2d.randomRadius = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Losowy_promien"));
				parametry2d.randomBeta = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Losowa_beta"));
				parametry2d.randomKx = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Losowy_kx"));
				parametry2d.randomKy = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Losowy_ky"));
				parametry2d.startTf = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Tf"));
				parametry2d.startRadius = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Promien"));
				parametry2d.startBeta = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Beta"));
				parametry2d.startKx = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kx"));
				parametry2d.startKy = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Ky"));

				// Both arrays are replaced with new ones sized from the file. From here on, a
				// failure leaves parametry2d and Generate2dOGL.komory partly filled, because the
				// fields are assigned as they are read.
				parametry2d.parametryKul2d = new ParametryKuli2d[parametry2d.liczba_kul];
				Generate2dOGL.komory = new Komora2d[parametry2d.liczba_kul];

				for (var i = 0; i < parametry2d.liczba_kul; i++)
				{
					parametry2d.parametryKul2d[i] = new ParametryKuli2d();
					parametry2d.parametryKul2d[i].div_radius_length =
						Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_zmiana_promienia"));
					parametry2d.parametryKul2d[i].div_vector_length =
						Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_zmiana_wektora"));
					parametry2d.parametryKul2d[i].alphaStopien =
						Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_kat_beta"));
					// Converts degrees to radians using roughly π/180; for example, 90 ×
					// 0.01745329 = 1.5707961.
					parametry2d.parametryKul2d[i].alpha = parametry2d.parametryKul2d[i].alphaStopien * 0.01745329;
					parametry2d.parametryKul2d[i].kx = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_kx"));
					parametry2d.parametryKul2d[i].ky = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_ky"));

					Generate2dOGL.komory[i] = new Komora2d();
					// The stored text is parsed as double and narrowed to float, which is the type
					// these chamber fields take.
					Generate2dOGL.komory[i].srodekX =
						(float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_srodekX"));
					Generate2dOGL.komory[i].srodekY =
						(float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_srodekY"));
					Generate2dOGL.komory[i].promien =
						(float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_promien"));
					Generate2dOGL.komory[i].otwrX = (float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_otwrX"));
					Generate2dOGL.komory[i].otwrY = (float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_otwrY"));
					Generate2dOGL.komory[i].wektorTfX = (float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_wektorTfX"));
					Generate2dOGL.komory[i].wektorTfY = (float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_wektorTfY"));
					Generate2dOGL.komory[i].beta = (float)Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "Kula" + i.ToString() + "_beta"));
				}
				// Set only after every key has loaded, so the flag always matches a fully read
				// file.
				Otwornice.odrywanie2d = odrywanie;//dopiero gdy caly plik sie wczytal

				return true;
			}
			catch
			{
				// Any failure, from a missing file to a bad number, shows the localized read-error
				// message and returns false.
				System.Windows.Forms.MessageBox.Show(LanguageStrings.bladOdczytu, LanguageStrings.blad, System.Windows.Forms.MessageBoxButtons.OK,
				                                     System.Windows.Forms.MessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// Writes the whole morphology grid from the static fields of Morfo2d2 and Morfo2d2OGL to
		/// filename, in the layout loadMorfo2d reads.
		/// </summary>
		public static void saveMorfo2d(string filename)
		{
			try
			{
				using (var fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create))
				using (var text_file = new System.IO.StreamWriter(fileStream))
				{

					text_file.Write("; Otwornice - ustawienia dla trybu Morfo2d\r\n");
					text_file.Write("[OTWORNICE]\r\n");
					// The grid size goes first in [OTWORNICE]; the loader uses osX and osY to know
					// which [PRZESTRZEN_i_j] sections to read.
					text_file.Write("Ilosc_os_X = " + Morfo2d2.osX.ToString() + "\r\n");
					text_file.Write("Ilosc_os_Y = " + Morfo2d2.osY.ToString() + "\r\n");
					text_file.Write("Liczba_komor = " + Morfo2d2.liczbaKomor.ToString() + "\r\n");
					// Unlike in load2dParams, the loader assigns this flag straight away instead
					// of waiting for the rest of the file.
					text_file.Write("Odrywanie = " + Otwornice.odrywanie2d + "\r\n");

					// Each axis label is stored as a numeric code: 1, 2, 3, 5 or 6, with no code
					// 4. A typX matching none of these labels writes no Typ_os_X line at all.
					switch (Morfo2d2.typX)
					{
						case "TF":
							text_file.Write("Typ_os_X = 1" + "\r\n");
							break;

						case "GF":
							text_file.Write("Typ_os_X = 2" + "\r\n");
							break;

						case "∆φ":
							text_file.Write("Typ_os_X = 3" + "\r\n");
							break;

						case "Kx":
							text_file.Write("Typ_os_X = 5" + "\r\n");
							break;

						case "Ky":
							text_file.Write("Typ_os_X = 6" + "\r\n");
							break;
					}

					// Same label-to-code mapping for the Y axis, mirrored by the second switch in
					// loadMorfo2d.
					switch (Morfo2d2.typY)
					{
						case "TF":
							text_file.Write("Typ_os_Y = 1" + "\r\n");
							break;

						case "GF":
							text_file.Write("Typ_os_Y = 2" + "\r\n");
							break;

						case "∆φ":
							text_file.Write("Typ_os_Y = 3" + "\r\n");
							break;

						case "Kx":
							text_file.Write("Typ_os_Y = 5" + "\r\n");
							break;

						case "Ky":
							text_file.Write("Typ_os_Y = 6" + "\r\n");
							break;
					}

					// These start values and the steps KrokX and KrokY are global to the grid. The
					// per-cell values follow in the cell sections.
					text_file.Write("StartTf = " + Morfo2d2.startTf.ToString() + "\r\n");
					text_file.Write("StartPromien = " + Morfo2d2.startPromien.ToString() + "\r\n");
					text_file.Write("StartBeta = " + Morfo2d2.startBeta.ToString() + "\r\n");
					text_file.Write("StartKx = " + Morfo2d2.startKx.ToString() + "\r\n");
					text_file.Write("StartKy = " + Morfo2d2.startKy.ToString() + "\r\n");
					text_file.Write("KrokX = " + Morfo2d2.krokX.ToString() + "\r\n");
					text_file.Write("KrokY = " + Morfo2d2.krokY.ToString() + "\r\n");

					// Writes one section per grid cell, in X-major order: for osX = 2 and osY = 3
					// the order is 0_0, 0_1, 0_2, 1_0, 1_1, 1_2.
					for (var i = 0; i < Morfo2d2.osX; i++)
						for (var j = 0; j < Morfo2d2.osY; j++)
						{
							// The leading "\r\n" leaves a blank line before each cell's section
							// header; the section name encodes both indices, e.g.
							// [PRZESTRZEN_1_2].
							text_file.Write("\r\n[PRZESTRZEN_" + i.ToString() + "_" + j.ToString() + "]\r\n");

							text_file.Write("Ilosc_kul = " + Morfo2d2.parametry2d[i, j].liczba_kul.ToString() + "\r\n");
							text_file.Write("Losowy_Tf = " + Morfo2d2.parametry2d[i, j].randomTf.ToString() + "\r\n");
							text_file.Write("Losowy_promien = " + Morfo2d2.parametry2d[i, j].randomRadius.ToString() + "\r\n");
							text_file.Write("Losowa_beta = " + Morfo2d2.parametry2d[i, j].randomBeta.ToString() + "\r\n");
							text_file.Write("Losowy_kx = " + Morfo2d2.parametry2d[i, j].randomKx.ToString() + "\r\n");
							text_file.Write("Losowy_ky = " + Morfo2d2.parametry2d[i, j].randomKy.ToString() + "\r\n");
							text_file.Write("Tf = " + Morfo2d2.parametry2d[i, j].startTf.ToString() + "\r\n");
							text_file.Write("Promien = " + Morfo2d2.parametry2d[i, j].startRadius.ToString() + "\r\n");
							text_file.Write("Beta = " + Morfo2d2.parametry2d[i, j].startBeta.ToString() + "\r\n");
							text_file.Write("Kx = " + Morfo2d2.parametry2d[i, j].startKx.ToString() + "\r\n");
							text_file.Write("Ky = " + Morfo2d2.parametry2d[i, j].startKy.ToString() + "\r\n");
							// The rotation for the cell comes from Morfo2d2OGL.rot and is read
							// back into the same array.
							text_file.Write("Rot = " + Morfo2d2OGL.rot[i, j] + "\r\n");

							// Writes as many balls as this cell's own liczba_kul. The loader
							// instead reads Kula0 up to Kula(liczbaKomor-1) in every cell.
							for (var k = 0; k < Morfo2d2.parametry2d[i, j].liczba_kul; k++)
							{
								text_file.Write("Kula" + k.ToString() + "_zmiana_promienia = " +
								                Morfo2d2.parametry2d[i, j].parametryKul2d[k].div_radius_length.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_zmiana_wektora = " +
								                Morfo2d2.parametry2d[i, j].parametryKul2d[k].div_vector_length.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_kat_beta = " +
								                Morfo2d2.parametry2d[i, j].parametryKul2d[k].alphaStopien.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_kx = " + Morfo2d2.parametry2d[i, j].parametryKul2d[k].kx.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_ky = " + Morfo2d2.parametry2d[i, j].parametryKul2d[k].ky.ToString() +
								                "\r\n");
								// Chamber data for cell (i, j) is a jagged array komory2d[i, j]
								// indexed by ball k, parallel to parametryKul2d[k].
								text_file.Write("Kula" + k.ToString() + "_srodekX = " + Morfo2d2.komory2d[i, j][k].srodekX.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_srodekY = " + Morfo2d2.komory2d[i, j][k].srodekY.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_promien = " + Morfo2d2.komory2d[i, j][k].promien.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_otwrX = " + Morfo2d2.komory2d[i, j][k].otwrX.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_otwrY = " + Morfo2d2.komory2d[i, j][k].otwrY.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_wektorTfX = " + Morfo2d2.komory2d[i, j][k].wektorTfX.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_wektorTfY = " + Morfo2d2.komory2d[i, j][k].wektorTfY.ToString() + "\r\n");
								text_file.Write("Kula" + k.ToString() + "_beta = " + Morfo2d2.komory2d[i, j][k].beta.ToString() + "\r\n");
							}
						}

					// Axis descriptions follow the cells as [OPIS_X_i] and [OPIS_Y_j] sections.
					// opisyX and opisyY need at least osX and osY entries.
					for (var i = 0; i < Morfo2d2.osX; i++)
					{
						text_file.Write("[OPIS_X_" + i + "]\r\n");
						text_file.Write("Opis = " + Morfo2d2.opisyX[i] + "\r\n");
					}
					for (var j = 0; j < Morfo2d2.osY; j++)
					{
						text_file.Write("[OPIS_Y_" + j + "]\r\n");
						text_file.Write("Opis = " + Morfo2d2.opisyY[j] + "\r\n");
					}

					// As in save2dParams, closing the writer flushes and closes the underlying
					// stream.
					text_file.Close();
					fileStream.Close();
				}
			}
			catch
			{
				// Any failure shows the localized write-error message; the caller gets no signal.
				System.Windows.Forms.MessageBox.Show(LanguageStrings.bladZapisu, LanguageStrings.blad, System.Windows.Forms.MessageBoxButtons.OK,
				                                     System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Rebuilds every Morfo2d2 grid field, Morfo2d2OGL.rot and the odrywanie2d flag from
		/// filename. Returns true only when the whole file has loaded.
		/// </summary>
		public static bool loadMorfo2d(string filename)
		{
			try
			{
				// The open-and-close check makes a missing or locked file fail before any static
				// field changes.
				var fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);
				fileStream.Close();

				var propertiesReader = new PropertiesReader(filename);

				// Assigned at once, so this flag and the fields below keep their new values even
				// if a later read fails.
				Otwornice.odrywanie2d = Convert.ToBoolean(propertiesReader.IniReadValue("OTWORNICE", "Odrywanie"));
				// osX, osY and liczbaKomor size every array allocated below. An out-of-range Int16
				// or a negative value throws and ends in the catch.
				Morfo2d2.osX = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Ilosc_os_X"));
				Morfo2d2.osY = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Ilosc_os_Y"));
				Morfo2d2.liczbaKomor = Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Liczba_komor"));
				Morfo2d2.startTf = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "StartTf"));
				Morfo2d2.startPromien = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "StartPromien"));
				Morfo2d2.startBeta = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "StartBeta"));
				Morfo2d2.startKx = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "StartKx"));
				Morfo2d2.startKy = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "StartKy"));
				// Reverses the label encoding used by saveMorfo2d. A code outside 1, 2, 3, 5 and 6
				// matches no case and leaves typX unchanged.
				switch (Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Typ_os_X")))
				{
					case 1:
						Morfo2d2.typX = "TF";
						break;

					case 2:
						Morfo2d2.typX = "GF";
						break;

					case 3:
						Morfo2d2.typX = "∆φ";
						break;

					case 5:
						Morfo2d2.typX = "Kx";
						break;

					case 6:
						Morfo2d2.typX = "Ky";
						break;
				}
				switch (Convert.ToInt16(propertiesReader.IniReadValue("OTWORNICE", "Typ_os_Y")))
				{
					case 1:
						Morfo2d2.typY = "TF";
						break;

					case 2:
						Morfo2d2.typY = "GF";
						break;

					case 3:
						Morfo2d2.typY = "∆φ";
						break;

					case 5:
						Morfo2d2.typY = "Kx";
						break;

					case 6:
						Morfo2d2.typY = "Ky";
						break;
				}
				// The step values are read after both axis types; their order in the file does not
				// matter.
				Morfo2d2.krokX = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "KrokX"));
				Morfo2d2.krokY = Convert.ToDouble(propertiesReader.IniReadValue("OTWORNICE", "KrokY"));

				// A 2D array of ball arrays: each grid cell gets its own Komora2d[] with
				// liczbaKomor slots.
				Morfo2d2.komory2d = new Komora2d[Morfo2d2.osX, Morfo2d2.osY][];

				for (var i = 0; i < Morfo2d2.osX; i++)
					for (var j = 0; j < Morfo2d2.osY; j++)
						Morfo2d2.komory2d[i, j] = new Komora2d[Morfo2d2.liczbaKomor];

				// The parameter grid and the rotation grid are replaced, so earlier references to
				// the old arrays no longer see new data.
				Morfo2d2.parametry2d = new Parametry2d[Morfo2d2.osX, Morfo2d2.osY];
				Morfo2d2OGL.rot = new float[Morfo2d2.osX, Morfo2d2.osY];

				// Visits the cells in the same X-major order the writer uses, building each
				// section name from i and j, e.g. "PRZESTRZEN_0_1".
				for (var i = 0; i < Morfo2d2.osX; i++)
					for (var j = 0; j < Morfo2d2.osY; j++)
					{
						Morfo2d2.parametry2d[i, j] = new Parametry2d();
						// Ilosc_kul is stored in the cell's liczba_kul, but the ball loop below is
						// bounded by the global liczbaKomor, not by this value.
						Morfo2d2.parametry2d[i, j].liczba_kul =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Ilosc_kul"));
						Morfo2d2.parametry2d[i, j].randomTf =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_Tf"));
						Morfo2d2.parametry2d[i, j].randomRadius =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_promien"));
						Morfo2d2.parametry2d[i, j].randomBeta =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowa_beta"));
						Morfo2d2.parametry2d[i, j].randomKx =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_kx"));
						Morfo2d2.parametry2d[i, j].randomKy =
							Convert.ToInt16(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_ky"));
						Morfo2d2.parametry2d[i, j].startTf = Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Tf"));
						Morfo2d2.parametry2d[i, j].startRadius =
							Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Promien"));
						Morfo2d2.parametry2d[i, j].startBeta =
							Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Beta"));
						Morfo2d2.parametry2d[i, j].startKx = Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kx"));
						Morfo2d2.parametry2d[i, j].startKy = Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Ky"));
						// The rotation is parsed as double and narrowed to float to fit
						// Morfo2d2OGL.rot.
						Morfo2d2OGL.rot[i, j] = (float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Rot"));
						// Both per-cell arrays are sized by liczbaKomor, so they stay parallel:
						// index k refers to the same ball in each.
						Morfo2d2.parametry2d[i, j].parametryKul2d = new ParametryKuli2d[Morfo2d2.liczbaKomor];
						Morfo2d2.komory2d[i, j] = new Komora2d[Morfo2d2.liczbaKomor];

						// Reads keys Kula0 up to Kula(liczbaKomor-1) from the cell's section; with
						// liczbaKomor = 3 these are Kula0, Kula1 and Kula2.
						for (var k = 0; k < Morfo2d2.liczbaKomor; k++)
						{
							Morfo2d2.parametry2d[i, j].parametryKul2d[k] = new ParametryKuli2d();
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].div_radius_length =
								Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                               "Kula" + k.ToString() + "_zmiana_promienia"));
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].div_vector_length =
								Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                               "Kula" + k.ToString() + "_zmiana_wektora"));
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].alphaStopien =
								Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k.ToString() + "_kat_beta"));
							// The same degrees-to-radians step as in load2dParams; 45 degrees
							// gives 0.78539805.
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].alpha = Morfo2d2.parametry2d[i, j].parametryKul2d[k].alphaStopien *
							                                            0.01745329;
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].kx =
								Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k.ToString() + "_kx"));
							Morfo2d2.parametry2d[i, j].parametryKul2d[k].ky =
								Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k.ToString() + "_ky"));
							// A new chamber object for each slot, filled from the keys of the same
							// ball index.
							Morfo2d2.komory2d[i, j][k] = new Komora2d();
							Morfo2d2.komory2d[i, j][k].srodekX =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_srodekX"));
							Morfo2d2.komory2d[i, j][k].srodekY =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_srodekY"));
							Morfo2d2.komory2d[i, j][k].promien =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_promien"));
							Morfo2d2.komory2d[i, j][k].otwrX =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_otwrX"));
							Morfo2d2.komory2d[i, j][k].otwrY =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_otwrY"));
							Morfo2d2.komory2d[i, j][k].wektorTfX =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_wektorTfX"));
							Morfo2d2.komory2d[i, j][k].wektorTfY =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j,
								                                                  "Kula" + k.ToString() + "_wektorTfY"));
							Morfo2d2.komory2d[i, j][k].beta =
								(float)Convert.ToDouble(propertiesReader.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k.ToString() + "_beta"));
						}
					}

				// The description arrays are sized by the axis counts and filled from their own
				// [OPIS_X_i] and [OPIS_Y_j] sections, parsed as doubles.
				Morfo2d2.opisyX = new double[Morfo2d2.osX];
				Morfo2d2.opisyY = new double[Morfo2d2.osY];

				for (var i = 0; i < Morfo2d2.osX; i++)
				{
					// For i = 0 this reads key "Opis" from section "OPIS_X_0".
					Morfo2d2.opisyX[i] = Convert.ToDouble(propertiesReader.IniReadValue("OPIS_X_" + i, "Opis"));
				}
				for (var j = 0; j < Morfo2d2.osY; j++)
				{
					Morfo2d2.opisyY[j] = Convert.ToDouble(propertiesReader.IniReadValue("OPIS_Y_" + j, "Opis"));
				}
				// Cleared only after every section has loaded; Morfo2d2OGL reads this static flag.
				Morfo2d2OGL.ustawiac = false;

				// True tells the caller that every grid field now holds values from this file.
				return true;
			}
			catch
			{
				// Shows the localized read-error message and returns false. Fields assigned before
				// the failure keep their new values.
				System.Windows.Forms.MessageBox.Show(LanguageStrings.bladOdczytu, LanguageStrings.blad, System.Windows.Forms.MessageBoxButtons.OK,
				                                     System.Windows.Forms.MessageBoxIcon.Hand);
				return false;
			}
		}
	}
}
