namespace Otwornice
{
	public class ParametryKuli3d
	{
		//do przeskalowywania w kierunkach
		public double div_radius_length;	//promien na dlugosc komory
		public double div_vector_length;	//promien na promien poprzednich kul

		/// <summary>
		/// Radian and degree fields are stored separately, and nothing in this class keeps them
		/// consistent.
		/// </summary>
		public double alpha; //kat przy ostrze
		public double gamma; //kat obrotu
		public double alphaStopien; //kat przy ostrze w stopniach
		public double gammaStopien; //kat obrotu w stopniach

		public double kx = 1;
		public double ky = 1;
		public double kz = 1;
	}//class ParametryKuli3d
}//namespace Otwornice
