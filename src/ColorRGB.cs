using System;

namespace PhylloTree
{
	/// <summary>
	/// Summary description for ColorRGB.
	/// </summary>
	public class ColorRGB
	{
		private float R, G, B; //!< the color components red, greed and blue

		/// <summary>
		/// Creates a color instance initialized to black.
		/// </summary>
		public ColorRGB()
		{

			R = 0; G = 0; B = 0;
		}
		/// <summary>
		/// Creates a color instance initialized with the specified color
		/// </summary>
		/// <param name="r">red value</param>
		/// <param name="g">green value</param>
		/// <param name="b">blue value</param>
		public ColorRGB(int r, int g, int b)
		{
			// Integer components are taken as 0..255 and stored divided by 255, so 255 becomes 1.0
			// and 128 about 0.502; values outside that range are not clamped.
			R = (float)r/255; G = (float)g/255; B = (float)b/255;
		}
		/// <summary>
		/// Creates a color instance initialized with the specified color
		/// </summary>
		/// <param name="r">red value</param>
		/// <param name="g">green value</param>
		/// <param name="b">blue value</param>
		public ColorRGB(float r, float g, float b)
		{
			// Float components are stored as given, expected in 0..1, with no scaling or clamping.
			R = r; G = g; B = b;
		}
		/// <summary>
		/// sets the color to the specified value
		/// </summary>
		/// <param name="r">red value</param>
		/// <param name="g">green value</param>
		/// <param name="b">blue value</param>
		public void setColorRGB(int r, int g, int b)
		{
			// Same 0..255 to 0..1 scaling as the integer constructor; out-of-range values pass
			// through unclamped.
			R = (float)r/255; G = (float)g/255; B = (float)b/255;
		}
		/// <summary>
		/// sets the color to the specified value
		/// </summary>
		/// <param name="r">red value</param>
		/// <param name="g">green value</param>
		/// <param name="b">blue value</param>
		public void setColorRGB(float r, float g, float b)
		{
			R = r; G = g; B = b;
		}
		/// <summary>
		/// returns the red value
		/// </summary>
		/// <returns>red value</returns>
		public float getR()
		{
			return R;
		}
		/// <summary>
		/// returns the green value
		/// </summary>
		/// <returns>green value</returns>
		public float getG()
		{
			return G;
		}
		/// <summary>
		/// returns the blue value
		/// </summary>
		///<returns>blue value</returns>
		public float getB()
		{
			return B;
		}
		/// <summary>
		/// Converts this color to a String in the format: (r, g, b) where r, g,
		/// and b are the decimal values of the red, green, and blue components
		/// of this color, respectively
		/// </summary>
		public string toString()
		{
			string s ="";
			// Floats print with the current culture's decimal separator, and the result ends with
			// a newline.
			s = s + "(" + R + "," + G + "," + B + ")\n";
			return s;
		}
	}
}
