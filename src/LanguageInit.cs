/*
 * Replaces default interface strings in LanguageStrings with text read from language.ini in the
 * working directory. loadLanguagePack first opens and closes the file as a presence check, then
 * reads each key from the FORAMINIFERA_LANG_FILE section through PropertiesReader. A key overrides
 * its string only when the value read is non-empty, so a partial file keeps the defaults for
 * everything it leaves out. Any exception, including a missing file, is swallowed, and whatever
 * strings were set up to that point remain.
 */
using System.IO;

namespace Otwornice
{
    public class LanguageInit
    {
        /// <summary>
        /// Stream used only for the presence check; it is closed right after opening.
        /// </summary>
        static FileStream fileTest;

        /// <summary>
        /// Can be called again; each call re-reads the file and overwrites only the keys that read
        /// back non-empty.
        /// </summary>
        public static void loadLanguagePack()
        {
            // The empty catch covers the check and the reads: if language.ini is missing,
            // FileMode.Open throws before any string changes, and if a read fails midway the keys
            // already applied stay while the rest keep their defaults.
            try
            {
                // The relative path resolves against the process working directory, not
                // necessarily the folder of the executable.
                fileTest = new FileStream("./language.ini", FileMode.Open);
                fileTest.Close();
                // The reader opens the file only after the check stream is closed, so the two
                // never hold it at once.
                PropertiesReader iniFile = new PropertiesReader("./language.ini");
                // Each key is read twice, once for the test and once for the value; if title reads
                // back as "Abc", LanguageStrings.title becomes "Abc", and if it reads back empty
                // the built-in title stays.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "title") != "") LanguageStrings.title = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "title");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "version") != "") LanguageStrings.version = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "version");
                // Keys 3d, 2d, Morpho3d and Morpho2d map to fields with different names:
                // zakladka3d, zakladka2d, zakladka3dMorfo and zakladka2dMorfo.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "3d") != "") LanguageStrings.zakladka3d = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "3d");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "2d") != "") LanguageStrings.zakladka2d = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "2d");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Morpho3d") != "") LanguageStrings.zakladka3dMorfo = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Morpho3d");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Morpho2d") != "") LanguageStrings.zakladka2dMorfo = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Morpho2d");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Generate") != "") LanguageStrings.generuj = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Generate");
                // One Save value fills both zapis and zapisz; an empty Save leaves both defaults.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Save") != "")
                {
                    LanguageStrings.zapis = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Save");
                    LanguageStrings.zapisz = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Save");
                }
                // Load likewise sets odczyt and otworz together.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Load") != "")
                {
                    LanguageStrings.odczyt = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Load");
                    LanguageStrings.otworz = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Load");
                }
                // Generate2dOGL.keyboard uses zrzut as the prefix of screenshot file names.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Screenshot") != "") LanguageStrings.zrzut = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Screenshot");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Endings") != "") LanguageStrings.ujscia = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Endings");
                // A language file must use the ini key names, not the field names: NumberOfCells,
                // TearingOff and DrawPath feed liczbaKomorModelu, odrywanieKomor and
                // rysowanieSciezki.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "NumberOfCells") != "") LanguageStrings.liczbaKomorModelu = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "NumberOfCells");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TearingOff") != "") LanguageStrings.odrywanieKomor = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TearingOff");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DrawPath") != "") LanguageStrings.rysowanieSciezki = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DrawPath");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CutIn") != "") LanguageStrings.ciecieW = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CutIn");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "MaxDeviation") != "") LanguageStrings.maksymalneOdchylenie = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "MaxDeviation");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Texture") != "") LanguageStrings.tekstura = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Texture");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TextureReset") != "") LanguageStrings.resetTekstury = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TextureReset");
                // The osX and osY assigned here are LanguageStrings string fields, separate from
                // the integer osX and osY in Morfo2d2 and Morfo3d2.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AxisX") != "") LanguageStrings.osX = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AxisX");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AxisY") != "") LanguageStrings.osY = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AxisY");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "StartingVals") != "") LanguageStrings.wartosciPoczatkowe = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "StartingVals");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Parameter") != "") LanguageStrings.parametr = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Parameter");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Step") != "") LanguageStrings.krok = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Step");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Length") != "") LanguageStrings.dlugosc = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Length");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "ForaminiferaParams") != "") LanguageStrings.parametryOtwornicy = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "ForaminiferaParams");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "ForaminiferaNo") != "") LanguageStrings.otwornicaNumer = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "ForaminiferaNo");
                // TranslocationFactor, GrowthFactor, DeviationAngle and RotationAngle map in that
                // order to wspPrzemieszczenia, wspPowiekszenia, wspOdchylenia and wspSkrecenia.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TranslocationFactor") != "") LanguageStrings.wspPrzemieszczenia = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TranslocationFactor");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "GrowthFactor") != "") LanguageStrings.wspPowiekszenia = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "GrowthFactor");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DeviationAngle") != "") LanguageStrings.wspOdchylenia = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DeviationAngle");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "RotationAngle") != "") LanguageStrings.wspSkrecenia = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "RotationAngle");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "MinTwoCells") != "") LanguageStrings.funkcjaWymagaDwochKomor = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "MinTwoCells");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Error") != "") LanguageStrings.blad = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "Error");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "OnlyNumbers") != "") LanguageStrings.tylkoLiczby = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "OnlyNumbers");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "SaveError") != "") LanguageStrings.bladZapisu = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "SaveError");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "LoadError") != "") LanguageStrings.bladOdczytu = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "LoadError");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "GraphicFiles") != "") LanguageStrings.plikiGraficzne = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "GraphicFiles");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AllFiles") != "") LanguageStrings.allFiles = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AllFiles");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TextureSelect") != "") LanguageStrings.wybierzTeksture = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "TextureSelect");
                // Nothing loops over the section, so a new translatable string needs its own line
                // here with its own key.
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DistancesBetweenCellEndings") != "") LanguageStrings.odleglosciPomiedzyUjsciamiKomor = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "DistancesBetweenCellEndings");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AnglesBetweenCellEndings") != "") LanguageStrings.katyPomiedzyUjsciamiKomorStopnie = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "AnglesBetweenCellEndings");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "EndingsCoordinates") != "") LanguageStrings.wspolrzedneUjsc = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "EndingsCoordinates");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CentersCoordinates") != "") LanguageStrings.wspolrzedneSrodkow = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CentersCoordinates");
                if (iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CellNo") != "") LanguageStrings.komoraNr = iniFile.IniReadValue("FORAMINIFERA_LANG_FILE", "CellNo");
            }
            catch
            {
            }
        }
    }
}
