/*
 * Holds the English interface text as public static string fields, grouped by the screens and
 * procedures that use them according to the group comments. Other classes read these fields
 * directly: Ujscia writes them as report headings and Morfo2d2OGL builds screenshot file names
 * from zrzut. The fields are neither const nor readonly, so any code can replace a value at run
 * time.
 */
namespace Otwornice
{
	public class LanguageStrings
	{
		/// <summary>
		/// All members are static, so this empty constructor is never needed to reach the text.
		/// </summary>
		public LanguageStrings()
		{
		}

		//Otwornice
		//konstruktor
		public static string title = "Foraminifera";
		/// <summary>
		/// Only a plain string; nothing shown here compares or parses it.
		/// </summary>
		public static string version = "1.0B";
        public static string zakladka3d = "3D";
        public static string zakladka2d = "2D";
        public static string zakladka3dMorfo = "Morfo3D";
        public static string zakladka2dMorfo = "Morfo2D";
		public static string generuj = "Generate";
		public static string zapisz = "Save";
		public static string otworz = "Load";
		public static string zrzut = "Screenshot";
		public static string ujscia = "Endings";
		public static string liczbaKomorModelu = "Number of cells: ";
		public static string odrywanieKomor = "cells tearing off";
		public static string rysowanieSciezki = "draw path";
		public static string ciecieW = "cut in";
		public static string maksymalneOdchylenie = "Maximum deviation:";
		public static string tekstura = "Texture:";
		public static string resetTekstury = "Texture reset";
		public static string osX = "X Axis";
		public static string osY = "Y Axis";
		public static string wartosciPoczatkowe = "Starting values:";
		public static string parametr = "Parameter:";
		public static string krok = "Step:";
		public static string dlugosc = "Length:";

		//ZmianaPojMorfo, ZmianaPojMorfo2d
		public static string parametryOtwornicy = "Foraminifera parameters";
		public static string otwornicaNumer = "Foraminifera No.";
		public static string wspPrzemieszczenia = "Translocation factor";
		public static string wspPowiekszenia = "Growth factor";
		public static string wspOdchylenia = "Deviation angle";
		public static string wspSkrecenia = "Rotation angle";
		
		//procedura klikania
		public static string funkcjaWymagaDwochKomor = "This option requires that at least two cells"+"\n"+"have been generated.";
		public static string blad = "Error";
		public static string tylkoLiczby = "Only numbers can be typed in parameters boxes.";
		public static string bladZapisu = "When trying to save file error occured.";
		public static string bladOdczytu = "When trying to load file error occured.";
		public static string plikiGraficzne = "Graphic files";
		public static string allFiles = "All files";
		public static string wybierzTeksture = "Select texture";
		public static string zapis = "Save";
		public static string odczyt = "Load";
		public static string odleglosciPomiedzyUjsciamiKomor = "Distances between cell endings:";
		public static string katyPomiedzyUjsciamiKomorStopnie = "Angles between cell endings (degrees):";
		public static string wspolrzedneUjsc = "Endings coordinates:";
		/// <summary>
		/// Ujscia writes this text, then a space, then the 1-based chamber number, then the
		/// coordinates in brackets.
		/// </summary>
		public static string komoraNr = "Cell no.";
		public static string wspolrzedneSrodkow = "Centers coordinates:";
	}//class LanguageStrings
}//namespace Otwornice
