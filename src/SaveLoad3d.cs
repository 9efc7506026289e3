/*
 * Saves and restores two kinds of 3d settings as INI-style text files: a single model, built from
 * a Parametry3d plus the shared Generate3dOGL.komory chamber array, and a Morfo3d grid of models,
 * held in Morfo3d2 and Morfo3d2OGL static fields. The writers emit "key = value" lines under an
 * [OTWORNICE] header, and the grid writer adds one [PRZESTRZEN_i_j] section per cell and one
 * [OPIS_X_i] or [OPIS_Y_j] section per axis label. The readers fetch the same keys back through
 * PropertiesReader.IniReadValue, so each save and load pair must agree on section and key names.
 * Numbers are written with ToString and read with Convert, both under the current culture. Every
 * failure ends in an error message box, and the loaders then return false, leaving whatever state
 * they had already overwritten.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Otwornice
{
    /// <summary>
    /// Static helpers only; the methods read and write shared static state of other classes, so
    /// they hold no state of their own.
    /// </summary>
    public class SaveLoad3d
    {
        /// <summary>
        /// Writes one 3d model to filename: global settings first, then fourteen "KulaN_" keys per
        /// chamber, mixing values from parametry3d and from Generate3dOGL.komory; load3dParams
        /// reads back exactly these keys.
        /// </summary>
        public static void save3dParams(string filename, Parametry3d parametry3d)
        {
            try
            {
                // FileMode.Create replaces any existing file, so an earlier save under the same
                // name is lost even if writing later fails.
                using (FileStream plik = new FileStream(filename, FileMode.Create))
                using (StreamWriter zapis = new StreamWriter(plik))
                {

                    // The line starting with ";" is a comment for INI readers, and the [OTWORNICE]
                    // header names the section every key below is read from.
                    zapis.Write("; Otwornice - ustawienia dla trybu 3d\r\n");
                    zapis.Write("[OTWORNICE]\r\n");
                    // This count drives the chamber loop below and is parsed back with
                    // Convert.ToInt16, so it must fit in -32768..32767 to load again.
                    zapis.Write("Ilosc_kul = " + parametry3d.liczba_kul.ToString() + "\r\n");
                    zapis.Write("Losowy_Tf = " + parametry3d.randomTf.ToString() + "\r\n");
                    zapis.Write("Losowy_promien = " + parametry3d.randomRadius.ToString() + "\r\n");
                    zapis.Write("Losowa_beta = " + parametry3d.randomBeta.ToString() + "\r\n");
                    zapis.Write("Losowe_fi = " + parametry3d.randomFi.ToString() + "\r\n");
                    zapis.Write("Losowy_kx = " + parametry3d.randomKx.ToString() + "\r\n");
                    zapis.Write("Losowy_ky = " + parametry3d.randomKy.ToString() + "\r\n");
                    zapis.Write("Losowy_kz = " + parametry3d.randomKz.ToString() + "\r\n");

                    zapis.Write("Tf = " + parametry3d.startTf.ToString() + "\r\n");
                    zapis.Write("Promien = " + parametry3d.startRadius.ToString() + "\r\n");
                    zapis.Write("Beta = " + parametry3d.startBeta.ToString() + "\r\n");
                    zapis.Write("Fi = " + parametry3d.startFi.ToString() + "\r\n");
                    zapis.Write("Kx = " + parametry3d.startKx.ToString() + "\r\n");
                    zapis.Write("Ky = " + parametry3d.startKy.ToString() + "\r\n");
                    zapis.Write("Kz = " + parametry3d.startKz.ToString() + "\r\n");

                    // The detach flag comes from the global Otwornice.odrywanie3d, not from
                    // parametry3d, so it records the application's current setting at save time.
                    zapis.Write("Odrywanie = " + Otwornice.odrywanie3d.ToString() + "\r\n");

                    // Both parametryKul3d and Generate3dOGL.komory must hold at least liczba_kul
                    // entries; a shorter array throws inside the loop, the catch shows the error,
                    // and the file keeps only the lines written so far.
                    for (int i = 0; i < parametry3d.liczba_kul; i++)
                    {
                        // Keys get the chamber index as a prefix, e.g. chamber 3 gives
                        // "Kula3_zmiana_promienia", matching the keys the loader builds with the
                        // same concatenation.
                        zapis.Write("Kula" + i + "_zmiana_promienia = " + parametry3d.parametryKul3d[i].div_radius_length.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_zmiana_wektora = " + parametry3d.parametryKul3d[i].div_vector_length.ToString() + "\r\n");
                        // Angles are stored in degrees (the Stopien fields); the loader recomputes
                        // the radian fields from them, so the radian values are never written.
                        zapis.Write("Kula" + i + "_kat_beta = " + parametry3d.parametryKul3d[i].alphaStopien.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_kat_fi = " + parametry3d.parametryKul3d[i].gammaStopien.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_kx = " + parametry3d.parametryKul3d[i].kx.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_ky = " + parametry3d.parametryKul3d[i].ky.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_kz = " + parametry3d.parametryKul3d[i].kz.ToString() + "\r\n");

                        // The chamber geometry (centre, radius, opening, Tf vector, angles) comes
                        // from the shared Generate3dOGL.komory array at index i, so it must
                        // describe the same chambers as parametryKul3d.
                        zapis.Write("Kula" + i + "_srodekX = " + Generate3dOGL.komory[i].srodekX.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_srodekY = " + Generate3dOGL.komory[i].srodekY.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_srodekZ = " + Generate3dOGL.komory[i].srodekZ.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_promien = " + Generate3dOGL.komory[i].promien.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_otwrX = " + Generate3dOGL.komory[i].otwrX.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_otwrY = " + Generate3dOGL.komory[i].otwrY.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_otwrZ = " + Generate3dOGL.komory[i].otwrZ.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_wektorTfX = " + Generate3dOGL.komory[i].wektorTfX.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_wektorTfY = " + Generate3dOGL.komory[i].wektorTfY.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_wektorTfZ = " + Generate3dOGL.komory[i].wektorTfZ.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_beta = " + Generate3dOGL.komory[i].beta.ToString() + "\r\n");
                        zapis.Write("Kula" + i + "_fi = " + Generate3dOGL.komory[i].fi.ToString() + "\r\n");
                    }

                    // Both are closed explicitly here; the enclosing using blocks dispose them
                    // again on exit, which does nothing more.
                    zapis.Close();
                    plik.Close();
                }
            }
            catch
            {
                // Any exception, from opening, formatting or indexing, ends here; the method
                // returns normally, so the caller cannot tell a failed save from a successful one.
                MessageBox.Show(LanguageStrings.bladZapisu,
                   LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a file written by save3dParams into parametry3d and replaces Generate3dOGL.komory;
        /// returns true only when every key was read and parsed, otherwise shows an error and
        /// returns false.
        /// </summary>
        public static bool load3dParams(string filename, Parametry3d parametry3d)
        {
            try
            {
                // Opening with FileMode.Open throws when the file does not exist, so a missing
                // file reaches the catch before any field is changed; the stream is closed at once
                // because PropertiesReader does the actual reading.
                FileStream plik = new FileStream(filename, FileMode.Open);
                plik.Close();

                // Every value below is fetched by section and key name through this reader, so key
                // order in the file does not matter.
                PropertiesReader ini = new PropertiesReader(filename);

                // Parsed first but kept in a local; Convert.ToBoolean accepts the "True"/"False"
                // text that bool.ToString wrote.
                bool odrywanie = Convert.ToBoolean(ini.IniReadValue("OTWORNICE", "Odrywanie"));
                // From here on fields of parametry3d are overwritten one by one, so a parse
                // failure further down leaves it partly loaded; a non-numeric value or one outside
                // the Int16 range throws.
                parametry3d.liczba_kul = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Ilosc_kul"));
                parametry3d.randomTf = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowy_Tf"));
                parametry3d.randomRadius = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowy_promien"));
                parametry3d.randomBeta = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowa_beta"));
                parametry3d.randomFi = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowe_fi"));
                parametry3d.randomKx = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowy_kx"));
                parametry3d.randomKy = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowy_ky"));
                parametry3d.randomKz = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Losowy_kz"));

                // Start values are doubles parsed with the current culture, the same culture
                // ToString used when saving, so a file saved under a different decimal separator
                // may fail here.
                parametry3d.startTf = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Tf"));
                parametry3d.startRadius = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Promien"));
                parametry3d.startBeta = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Beta"));
                parametry3d.startFi = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Fi"));
                parametry3d.startKx = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kx"));
                parametry3d.startKy = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Ky"));
                parametry3d.startKz = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kz"));


                // Both arrays are replaced with fresh ones of length liczba_kul; a negative count
                // throws, and a count of zero leaves both empty and skips the loop.
                parametry3d.parametryKul3d = new ParametryKuli3d[parametry3d.liczba_kul];
                // The shared chamber array is swapped before it is filled, so until the loop ends
                // its slots are null, and after a failure mid-loop the remaining slots stay null.
                Generate3dOGL.komory = new Komora3d[parametry3d.liczba_kul];

                //Czytamy parametry komór
                for (int i = 0; i < parametry3d.liczba_kul; i++)
                {
                    // Each chamber gets a new ParametryKuli3d object, so nothing from the previous
                    // model survives in these slots.
                    parametry3d.parametryKul3d[i] = new ParametryKuli3d();
                    parametry3d.parametryKul3d[i].div_radius_length = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_zmiana_promienia"));
                    parametry3d.parametryKul3d[i].div_vector_length = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_zmiana_wektora"));
                    parametry3d.parametryKul3d[i].alphaStopien = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_kat_beta"));
                    // 0.01745329 is π/180, converting the saved degrees to radians; e.g. 90
                    // degrees gives 1.5707961.
                    parametry3d.parametryKul3d[i].alpha = parametry3d.parametryKul3d[i].alphaStopien * 0.01745329;
                    // Same degree to radian step for the second angle; both the degree and the
                    // radian field are set so they stay consistent.
                    parametry3d.parametryKul3d[i].gammaStopien = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_kat_fi"));
                    parametry3d.parametryKul3d[i].gamma = parametry3d.parametryKul3d[i].gammaStopien * 0.01745329;
                    parametry3d.parametryKul3d[i].kx = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_kx"));
                    parametry3d.parametryKul3d[i].ky = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_ky"));
                    parametry3d.parametryKul3d[i].kz = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_kz"));


                    // Geometry is stored as float: each text value is parsed as double and then
                    // narrowed, so digits beyond float precision are dropped.
                    Generate3dOGL.komory[i] = new Komora3d();
                    Generate3dOGL.komory[i].srodekX = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_srodekX"));
                    Generate3dOGL.komory[i].srodekY = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_srodekY"));
                    Generate3dOGL.komory[i].srodekZ = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_srodekZ"));
                    Generate3dOGL.komory[i].promien = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_promien"));
                    Generate3dOGL.komory[i].otwrX = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_otwrX"));
                    Generate3dOGL.komory[i].otwrY = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_otwrY"));
                    Generate3dOGL.komory[i].otwrZ = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_otwrZ"));
                    Generate3dOGL.komory[i].wektorTfX = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_wektorTfX"));
                    Generate3dOGL.komory[i].wektorTfY = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_wektorTfY"));
                    Generate3dOGL.komory[i].wektorTfZ = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_wektorTfZ"));
                    Generate3dOGL.komory[i].beta = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_beta"));
                    Generate3dOGL.komory[i].fi = (float)Convert.ToDouble(ini.IniReadValue("OTWORNICE", "Kula" + i + "_fi"));
                }
                // Reaching here means every chamber parsed without an exception.
                Otwornice.odrywanie3d = odrywanie;//dopiero gdy caly plik sie wczytal

                // Success is reported only after all arrays are filled and the flag is set.
                return true;
            }
            catch
            {
                // Any exception, from a missing file, a bad number or a negative count, shows the
                // read-error message; fields already assigned keep their new values.
                MessageBox.Show(LanguageStrings.bladOdczytu,
                    LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Writes the whole Morfo3d grid: shared axis settings under [OTWORNICE], one section per
        /// grid cell with its model parameters, rotation and chambers, then one label section per
        /// axis position; loadMorfo3d reads this layout.
        /// </summary>
        public static void saveMorfo3d(string filename)
        {
            try
            {
                using (FileStream plik = new FileStream(filename, FileMode.Create))
                using (StreamWriter zapis = new StreamWriter(plik))
                {

                    // Header comment and the [OTWORNICE] section that holds the grid-wide
                    // settings.
                    zapis.Write("; Otwornice - ustawienia dla trybu Morfo3d\r\n");
                    zapis.Write("[OTWORNICE]\r\n");
                    // Axis sizes set how many cell and label sections follow; the loader uses them
                    // to size its arrays.
                    zapis.Write("Ilosc_os_X = " + Morfo3d2.osX.ToString() + "\r\n");
                    zapis.Write("Ilosc_os_Y = " + Morfo3d2.osY.ToString() + "\r\n");
                    zapis.Write("Odrywanie = " + Otwornice.odrywanie3d.ToString() + "\r\n");

                    // loadMorfo3d reads this many chambers from every cell, while the cell loop
                    // below writes each cell's own liczba_kul, so the two counts must match for
                    // every chamber key to be found on load.
                    zapis.Write("Liczba_komor = " + Morfo3d2.liczbaKomor.ToString() + "\r\n");
                
                    // The axis label is stored as a code 1 to 7 instead of the label text; a label
                    // not listed here writes no Typ_os_X line.
                    switch (Morfo3d2.typX)
                    {
                        case "TF":
                            zapis.Write("Typ_os_X = 1\r\n");
                            break;
                        case "GF":
                            zapis.Write("Typ_os_X = 2\r\n");
                            break;
                        // These two labels contain non-ASCII symbols; comparison is exact, so only
                        // these precise strings map to codes 3 and 4.
                        case "∆φ":
                            zapis.Write("Typ_os_X = 3\r\n");
                            break;
                        case "∆β":
                            zapis.Write("Typ_os_X = 4\r\n");
                            break;
                        case "Kx":
                            zapis.Write("Typ_os_X = 5\r\n");
                            break;
                        case "Ky":
                            zapis.Write("Typ_os_X = 6\r\n");
                            break;
                        case "Kz":
                            zapis.Write("Typ_os_X = 7\r\n");
                            break;
                    }

                    // Same label-to-code mapping for the Y axis, using codes that loadMorfo3d maps
                    // back with its matching switch.
                    switch (Morfo3d2.typY)
                    {
                        case "TF":
                            zapis.Write("Typ_os_Y = 1\r\n");
                            break;
                        case "GF":
                            zapis.Write("Typ_os_Y = 2\r\n");
                            break;
                        case "∆φ":
                            zapis.Write("Typ_os_Y = 3\r\n");
                            break;
                        case "∆β":
                            zapis.Write("Typ_os_Y = 4\r\n");
                            break;
                        case "Kx":
                            zapis.Write("Typ_os_Y = 5\r\n");
                            break;
                        case "Ky":
                            zapis.Write("Typ_os_Y = 6\r\n");
                            break;
                        case "Kz":
                            zapis.Write("Typ_os_Y = 7\r\n");
                            break;
                    }

                    // Grid-wide start values and the per-axis step sizes, written before any cell
                    // section so they stay under [OTWORNICE].
                    zapis.Write("StartTf = " + Morfo3d2.startTf.ToString() + "\r\n");
                    zapis.Write("StartPromien = " + Morfo3d2.startPromien.ToString() + "\r\n");
                    zapis.Write("StartBeta = " + Morfo3d2.startBeta.ToString() + "\r\n");
                    zapis.Write("StartFi = " + Morfo3d2.startFi.ToString() + "\r\n");
                    zapis.Write("StartKx = " + Morfo3d2.startKx.ToString() + "\r\n");
                    zapis.Write("StartKy = " + Morfo3d2.startKy.ToString() + "\r\n");
                    zapis.Write("StartKz = " + Morfo3d2.startKz.ToString() + "\r\n");
                    zapis.Write("KrokX = " + Morfo3d2.krokX.ToString() + "\r\n");
                    zapis.Write("KrokY = " + Morfo3d2.krokY.ToString() + "\r\n");


                    // Cells are written row by row; e.g. osX = 2 and osY = 3 produce six sections,
                    // PRZESTRZEN_0_0 through PRZESTRZEN_1_2.
                    for (int i = 0; i < Morfo3d2.osX; i++)
                    {
                        for (int j = 0; j < Morfo3d2.osY; j++)
                        {
                            // A blank line precedes each section header; every key written after
                            // it belongs to that cell until the next header.
                            zapis.Write("\r\n[PRZESTRZEN_" + i + "_" + j + "]\r\n");


                            // The per-cell model uses the same key names as save3dParams, only
                            // under the cell's section instead of [OTWORNICE].
                            zapis.Write("Ilosc_kul = " + Morfo3d2.parametry3d[i, j].liczba_kul.ToString() + "\r\n");

                            zapis.Write("Losowy_Tf = " + Morfo3d2.parametry3d[i, j].randomTf.ToString() + "\r\n");
                            zapis.Write("Losowy_promien = " + Morfo3d2.parametry3d[i, j].randomRadius.ToString() + "\r\n");
                            zapis.Write("Losowa_beta = " + Morfo3d2.parametry3d[i, j].randomBeta.ToString() + "\r\n");
                            zapis.Write("Losowe_fi = " + Morfo3d2.parametry3d[i, j].randomFi.ToString() + "\r\n");
                            zapis.Write("Losowy_kx = " + Morfo3d2.parametry3d[i, j].randomKx.ToString() + "\r\n");
                            zapis.Write("Losowy_ky = " + Morfo3d2.parametry3d[i, j].randomKy.ToString() + "\r\n");
                            zapis.Write("Losowy_kz = " + Morfo3d2.parametry3d[i, j].randomKz.ToString() + "\r\n");


                            zapis.Write("Tf = " + Morfo3d2.parametry3d[i, j].startTf.ToString() + "\r\n");
                            zapis.Write("Promien = " + Morfo3d2.parametry3d[i, j].startRadius.ToString() + "\r\n");
                            zapis.Write("Beta = " + Morfo3d2.parametry3d[i, j].startBeta.ToString() + "\r\n");
                            zapis.Write("Fi = " + Morfo3d2.parametry3d[i, j].startFi.ToString() + "\r\n");
                            zapis.Write("Kx = " + Morfo3d2.parametry3d[i, j].startKx.ToString() + "\r\n");
                            zapis.Write("Ky = " + Morfo3d2.parametry3d[i, j].startKy.ToString() + "\r\n");
                            zapis.Write("Kz = " + Morfo3d2.parametry3d[i, j].startKz.ToString() + "\r\n");

                            // Per-cell rotation from Morfo3d2OGL.rot; string concatenation formats
                            // these values the same way an explicit ToString would.
                            zapis.Write("RotX = " + Morfo3d2OGL.rot[i, j].X + "\r\n");
                            zapis.Write("RotY = " + Morfo3d2OGL.rot[i, j].Y + "\r\n");
                            zapis.Write("RotZ = " + Morfo3d2OGL.rot[i, j].Z + "\r\n");

                            // Chamber count here is the cell's own liczba_kul, and both
                            // parametryKul3d and komory3d[i, j] must have at least that many
                            // entries.
                            for (int k = 0; k < Morfo3d2.parametry3d[i, j].liczba_kul; k++)

                            {
                                zapis.Write("Kula" + k + "_zmiana_promienia = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].div_radius_length.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_zmiana_wektora = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].div_vector_length.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_kat_beta = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].alphaStopien.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_kat_fi = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].gammaStopien.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_kx = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].kx.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_ky = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].ky.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_kz = " + Morfo3d2.parametry3d[i, j].parametryKul3d[k].kz.ToString() + "\r\n");

                                // komory3d is a two-dimensional array of arrays, indexed by cell
                                // and then by chamber.
                                zapis.Write("Kula" + k + "_srodekX = " + Morfo3d2.komory3d[i, j][k].srodekX.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_srodekY = " + Morfo3d2.komory3d[i, j][k].srodekY.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_srodekZ = " + Morfo3d2.komory3d[i, j][k].srodekZ.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_promien = " + Morfo3d2.komory3d[i, j][k].promien.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_otwrX = " + Morfo3d2.komory3d[i, j][k].otwrX.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_otwrY = " + Morfo3d2.komory3d[i, j][k].otwrY.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_otwrZ = " + Morfo3d2.komory3d[i, j][k].otwrZ.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_wektorTfX = " + Morfo3d2.komory3d[i, j][k].wektorTfX.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_wektorTfY = " + Morfo3d2.komory3d[i, j][k].wektorTfY.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_wektorTfZ = " + Morfo3d2.komory3d[i, j][k].wektorTfZ.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_beta = " + Morfo3d2.komory3d[i, j][k].beta.ToString() + "\r\n");
                                zapis.Write("Kula" + k + "_fi = " + Morfo3d2.komory3d[i, j][k].fi.ToString() + "\r\n");
                            }
                        }
                    }

                    // Label sections follow the grid; opisyX and opisyY must hold at least osX and
                    // osY entries, or indexing throws and the file ends early.
                    for (int i = 0; i < Morfo3d2.osX; i++)
                    {
                        zapis.Write("[OPIS_X_" + i + "]\r\n");
                        // The label value is written with its default formatting, and the loader
                        // parses it back as a double.
                        zapis.Write("Opis = " + Morfo3d2.opisyX[i] + "\r\n");
                    }

                    for (int j = 0; j < Morfo3d2.osY; j++)
                    {
                        zapis.Write("[OPIS_Y_" + j + "]\r\n");
                        zapis.Write("Opis = " + Morfo3d2.opisyY[j] + "\r\n");
                    }

                    // Explicit closes before the using blocks dispose the same objects again.
                    zapis.Close();
                    plik.Close();
                }
            }
            catch
            {
                // Write failures are only shown to the user; nothing is returned to the caller.
                MessageBox.Show(LanguageStrings.bladZapisu,
                    LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the Morfo3d grid state in Morfo3d2 and Morfo3d2OGL from a file written by
        /// saveMorfo3d; returns true only when every section was read, otherwise shows an error and
        /// returns false.
        /// </summary>
        public static bool loadMorfo3d(string filename)
        {
            try
            {
                // Opening with FileMode.Open makes a missing file throw before any state changes;
                // the stream is closed at once because PropertiesReader reads by file name.
                FileStream plik = new FileStream(filename, FileMode.Open);
                plik.Close();

                PropertiesReader ini = new PropertiesReader(filename);

                // Unlike load3dParams, the global detach flag is set immediately, so a later
                // failure leaves it changed even though the method returns false.
                Otwornice.odrywanie3d = Convert.ToBoolean(ini.IniReadValue("OTWORNICE", "Odrywanie"));

                // Axis sizes are parsed as Int16 and used below as array dimensions, so a negative
                // value throws when the arrays are allocated.
                Morfo3d2.osX = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Ilosc_os_X"));
                Morfo3d2.osY = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Ilosc_os_Y"));

                // This single count sizes the chamber arrays of every cell, regardless of each
                // cell's own Ilosc_kul.
                Morfo3d2.liczbaKomor = Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Liczba_komor"));

                // Grid-wide start values are assigned as soon as they parse, before the cell
                // sections are read.
                Morfo3d2.startTf = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartTf"));
                Morfo3d2.startPromien = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartPromien"));
                Morfo3d2.startBeta = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartBeta"));
                Morfo3d2.startFi = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartFi"));
                Morfo3d2.startKx = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartKx"));
                Morfo3d2.startKy = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartKy"));
                Morfo3d2.startKz = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "StartKz"));


                // Maps the saved code back to the axis label; a code outside 1 to 7 matches no
                // case and leaves typX with its previous value.
                switch (Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Typ_os_X")))
                {
                    case 1:
                        Morfo3d2.typX = "TF"; break;
                    case 2:
                        Morfo3d2.typX = "GF"; break;
                    case 3:
                        Morfo3d2.typX = "∆φ"; break;
                    case 4:
                        Morfo3d2.typX = "∆β"; break;
                    case 5:
                        Morfo3d2.typX = "Kx"; break;
                    case 6:
                        Morfo3d2.typX = "Ky"; break;
                    case 7:
                        Morfo3d2.typX = "Kz"; break;
                }

                // Same mapping for the Y axis label, with the same behaviour for unknown codes.
                switch (Convert.ToInt16(ini.IniReadValue("OTWORNICE", "Typ_os_Y")))
                {
                    case 1:
                        Morfo3d2.typY = "TF"; break;
                    case 2:
                        Morfo3d2.typY = "GF"; break;
                    case 3:
                        Morfo3d2.typY = "∆φ"; break;
                    case 4:
                        Morfo3d2.typY = "∆β"; break;
                    case 5:
                        Morfo3d2.typY = "Kx"; break;
                    case 6:
                        Morfo3d2.typY = "Ky"; break;
                    case 7:
                        Morfo3d2.typY = "Kz"; break;
                }

                // Step sizes between neighbouring grid positions on each axis.
                Morfo3d2.krokX = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "KrokX"));
                Morfo3d2.krokY = Convert.ToDouble(ini.IniReadValue("OTWORNICE", "KrokY"));


                // Allocates the outer cell grid; each cell then receives its own inner chamber
                // array of length liczbaKomor.
                Morfo3d2.komory3d = new Komora3d[Morfo3d2.osX, Morfo3d2.osY][];

                for (int i = 0; i < Morfo3d2.osX; i++)
                {
                    for (int j = 0; j < Morfo3d2.osY; j++)
                    {
                        Morfo3d2.komory3d[i, j] = new Komora3d[Morfo3d2.liczbaKomor];
                    }
                }


                // Both grids are replaced with new ones of size osX by osY, discarding the
                // previous model parameters and rotations.
                Morfo3d2.parametry3d = new Parametry3d[Morfo3d2.osX, Morfo3d2.osY];
                Morfo3d2OGL.rot = new Rotacje[Morfo3d2.osX, Morfo3d2.osY];

                for (int i = 0; i < Morfo3d2.osX; i++)
                {
                    for (int j = 0; j < Morfo3d2.osY; j++)
                    {
                        // Each cell gets a fresh Parametry3d; its values come from the section
                        // named after the cell indices, e.g. cell (1, 2) reads PRZESTRZEN_1_2.
                        Morfo3d2.parametry3d[i, j] = new Parametry3d();
                        // The cell's chamber count is stored, but the chamber loop below runs to
                        // liczbaKomor instead.
                        Morfo3d2.parametry3d[i, j].liczba_kul = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Ilosc_kul"));

                        Morfo3d2.parametry3d[i, j].randomTf = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_Tf"));
                        Morfo3d2.parametry3d[i, j].randomRadius = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_promien"));
                        Morfo3d2.parametry3d[i, j].randomBeta = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowa_beta"));
                        Morfo3d2.parametry3d[i, j].randomFi = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowe_fi"));
                        Morfo3d2.parametry3d[i, j].randomKx = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_kx"));
                        Morfo3d2.parametry3d[i, j].randomKy = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_ky"));
                        Morfo3d2.parametry3d[i, j].randomKz = Convert.ToInt16(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Losowy_kz"));

                        Morfo3d2.parametry3d[i, j].startTf = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Tf"));
                        Morfo3d2.parametry3d[i, j].startRadius = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Promien"));
                        Morfo3d2.parametry3d[i, j].startBeta = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Beta"));
                        Morfo3d2.parametry3d[i, j].startFi = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Fi"));
                        Morfo3d2.parametry3d[i, j].startKx = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kx"));
                        Morfo3d2.parametry3d[i, j].startKy = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Ky"));
                        Morfo3d2.parametry3d[i, j].startKz = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kz"));

                        // A new Rotacje per cell, filled from the RotX, RotY and RotZ keys of the
                        // cell section.
                        Morfo3d2OGL.rot[i, j] = new Rotacje();
                        Morfo3d2OGL.rot[i, j].X = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "RotX"));
                        Morfo3d2OGL.rot[i, j].Y = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "RotY"));
                        Morfo3d2OGL.rot[i, j].Z = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "RotZ"));

                        // Both per-cell chamber arrays are sized by liczbaKomor, replacing the
                        // inner array allocated in the earlier loop.
                        Morfo3d2.parametry3d[i, j].parametryKul3d = new ParametryKuli3d[Morfo3d2.liczbaKomor];
                        Morfo3d2.komory3d[i, j] = new Komora3d[Morfo3d2.liczbaKomor];

                        //Czytamy parametry komór
                        for (int k = 0; k < Morfo3d2.liczbaKomor; k++)
                        {
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k] = new ParametryKuli3d();
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].div_radius_length = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_zmiana_promienia"));
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].div_vector_length = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_zmiana_wektora"));
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].alphaStopien = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_kat_beta"));
                            // Degrees to radians with the factor π/180, e.g. 45 degrees gives
                            // 0.78539805.
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].alpha = Morfo3d2.parametry3d[i, j].parametryKul3d[k].alphaStopien * 0.01745329;
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].gammaStopien = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_kat_fi"));
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].gamma = Morfo3d2.parametry3d[i, j].parametryKul3d[k].gammaStopien * 0.01745329;
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].kx = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_kx"));
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].ky = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_ky"));
                            Morfo3d2.parametry3d[i, j].parametryKul3d[k].kz = Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_kz"));

                            // Chamber geometry is parsed as double and narrowed to float, matching
                            // the Komora3d fields.
                            Morfo3d2.komory3d[i, j][k] = new Komora3d();
                            Morfo3d2.komory3d[i, j][k].srodekX = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_srodekX"));
                            Morfo3d2.komory3d[i, j][k].srodekY = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_srodekY"));
                            Morfo3d2.komory3d[i, j][k].srodekZ = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_srodekZ"));
                            Morfo3d2.komory3d[i, j][k].promien = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_promien"));
                            Morfo3d2.komory3d[i, j][k].otwrX = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_otwrX"));
                            Morfo3d2.komory3d[i, j][k].otwrY = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_otwrY"));
                            Morfo3d2.komory3d[i, j][k].otwrZ = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_otwrZ"));
                            Morfo3d2.komory3d[i, j][k].wektorTfX = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_wektorTfX"));
                            Morfo3d2.komory3d[i, j][k].wektorTfY = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_wektorTfY"));
                            Morfo3d2.komory3d[i, j][k].wektorTfZ = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_wektorTfZ"));
                            Morfo3d2.komory3d[i, j][k].beta = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_beta"));
                            Morfo3d2.komory3d[i, j][k].fi = (float)Convert.ToDouble(ini.IniReadValue("PRZESTRZEN_" + i + "_" + j, "Kula" + k + "_fi"));


                        }
                    }
                }

                // Axis labels are stored as doubles, so each Opis value must parse as a number.
                Morfo3d2.opisyX = new double[Morfo3d2.osX];
                Morfo3d2.opisyY = new double[Morfo3d2.osY];

                for (int i = 0; i < Morfo3d2.osX; i++)
                {
                    // Label i is read from its own section, e.g. i = 0 reads Opis from [OPIS_X_0].
                    Morfo3d2.opisyX[i] = Convert.ToDouble(ini.IniReadValue("OPIS_X_" + i, "Opis"));
                }

                for (int j = 0; j < Morfo3d2.osY; j++)
                {
                    Morfo3d2.opisyY[j] = Convert.ToDouble(ini.IniReadValue("OPIS_Y_" + j, "Opis"));
                }




                // Cleared only on a full successful load; a failed load leaves this flag as it
                // was.
                Morfo3d2OGL.ustawiac = false;
                return true;
            }
            catch
            {
                // Any failure while reading shows the read-error message; all state assigned
                // before the failure keeps its new value.
                MessageBox.Show(LanguageStrings.bladOdczytu,
                    LanguageStrings.blad, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // False tells the caller that the grid state may be only partly replaced.
                return false;
            }

        }
    }
}
