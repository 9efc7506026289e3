/*
 * Reads files through their observable results: PropertiesReader pulls keys from a temporary INI
 * file, and LanguageInit.loadLanguagePack applies a language.ini from the working directory to the
 * static LanguageStrings before a form is built. The language test changes shared static strings,
 * so its finally block restores them for later tests.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Otwornice.Tests.Pomoc;

namespace Otwornice.Tests
{
    public class PlikiTests
    {
        [Fact]
        public void PropertiesReaderReadsKeysOfTheirSectionOnly()
        {
            string plik = Path.GetTempFileName();
            File.WriteAllText(plik, "; komentarz = nie\r\n[OTWORNICE]\r\nIlosc_kul = 12\r\nTf=0.5\r\n\r\n[OPIS_X_0]\r\nOpis = 1.5\r\n");
            PropertiesReader ini = new PropertiesReader(plik);

            Assert.Equal("12", ini.IniReadValue("OTWORNICE", "Ilosc_kul"));
            Assert.Equal("0.5", ini.IniReadValue("OTWORNICE", "Tf"));
            Assert.Equal("1.5", ini.IniReadValue("OPIS_X_0", "Opis"));
            // A key asked for in the wrong section yields an empty string rather than the value
            // stored under another section.
            Assert.Equal("", ini.IniReadValue("OTWORNICE", "Opis"));
            Assert.Equal("", ini.IniReadValue("OTWORNICE", "Brak"));
            // A semicolon line before any section is not read as a key, even with an empty section
            // name.
            Assert.Equal("", ini.IniReadValue("", "; komentarz"));
            File.Delete(plik);
        }

        [Fact]
        public void LanguageIniReplacesTheTextsOfTheForm()
        {
            string generuj = LanguageStrings.generuj, zapisz = LanguageStrings.zapisz, zapis = LanguageStrings.zapis;
            File.WriteAllText("language.ini", "[FORAMINIFERA_LANG_FILE]\r\nGenerate = Generuj\r\nSave = Zapisz\r\n");
            try
            {
                LanguageInit.loadLanguagePack();
                using (Otwornice f = NowyFormularz())
                {
                    Assert.Equal("Generuj", Pole<Button>(f, "button1").Text);
                    Assert.Equal("Zapisz", Pole<Button>(f, "button9").Text);
                    // One ini key can feed more than one string: Save sets both zapisz and zapis.
                    Assert.Equal("Zapisz", LanguageStrings.zapis);
                    // Load is absent from the file, so button3 keeps its default text.
                    Assert.Equal("Load", Pole<Button>(f, "button3").Text);
                }
            }
            finally
            {
                File.Delete("language.ini");
                LanguageStrings.generuj = generuj;
                LanguageStrings.zapisz = zapisz;
                LanguageStrings.zapis = zapis;
            }
        }
    }
}
