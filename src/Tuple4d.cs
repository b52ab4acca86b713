namespace PhylloTree
{
	/// <summary>
	/// Holds a mutable quadruple of doubles, the base of Vector4d.
	/// </summary>
	public abstract class Tuple4d
	{
		private double x;
		private double y;
		private double z;
		private double w;

		public Tuple4d(double x, double y, double z, double w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public double X
		{
			get { return x;}
			set { x = value;}
		}

		public double Y
		{
			get { return y;}
			set { y = value;}
		}

		public double Z
		{
			get { return z;}
			set { z = value;}
		}

		public double W
		{
			get { return w;}
			set { w = value;}
		}
	}
}
