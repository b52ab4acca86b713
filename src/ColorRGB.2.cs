namespace PhylloTree{
	/// <summary>
	/// Color RGB.
	/// </summary>
	public class ColorRGB
	{
		/// <summary>
		/// The r value.
		/// </summary>
		private float r = (float) 0.0;
		/// <summary>
		/// The g value.
		/// </summary>
		private float g = (float) 0.0;
		/// <summary>
		/// The b value.
		/// </summary>
		private float b = (float) 0.0;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhylloTree.ColorRGB"/> class.
		/// </summary>
		/// <param name='r'>
		/// The r value.
		/// </param>
		/// <param name='g'>
		/// The g value.
		/// </param>
		/// <param name='b'>
		/// The b value.
		/// </param>
		public ColorRGB (float r, float g, float b)
		{
			// The components are stored as given, with no clamping. OpenGL callers treat them as
			// values from 0 to 1.
			this.r = r;
			this.g = g;
			this.b = b;
		}
	
		/// <summary>
		/// Gets the r.
		/// </summary>
		/// <returns>
		/// The r value.
		/// </returns>
		public float getR(){
			return r;
		}	
		
		/// <summary>
		/// Gets the g.
		/// </summary>
		/// <returns>
		/// The g value.
		/// </returns>
		public float getG(){
			return g;
		}
		
		/// <summary>
		/// Gets the b.
		/// </summary>
		/// <returns>
		/// The b value.
		/// </returns>
		public float getB(){
			return b;
		}
	}
}
