using System;

namespace PhylloTree
{
	/// <summary>
	/// Holds a mutable triple of doubles, the base of Point3d and Vector3d; Sub, Add and Multiply
	/// overwrite this instance in place rather than returning a new one.
	/// </summary>
	public abstract class Tuple3d
	{
		// X-Component of this Tuple3
		private double x;
		// Y-Component of this Tuple3
		private double y;
		// Z-Component of this Tuple3
		private double z;

		public Tuple3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Tuple3d(Tuple3d t1) : this(t1.x, t1.y, t1.z)
		{
		}

		/// <summary>
		/// Takes the first three values of the array as X, Y and Z.
		/// </summary>
		public Tuple3d(float[] t) : this(t[0], t[1], t[2])
		{
		}

		/// <summary>
		/// X-Component of this Tuple3
		/// </summary>
		public double X
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}
		/// <summary>
		/// Y-Component of this Tuple3
		/// </summary>
		public double Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}
		/// <summary>
		/// Z-Component of this Tuple3
		/// </summary>
		public double Z
		{
			get
			{
				return z;
			}
			set
			{
				z = value;
			}
		}

		/// <summary>
		/// Sets this Tuple3 to the difference t1 - t2.
		/// </summary>
		public void Sub(Tuple3d t1, Tuple3d t2)
		{
			this.x = t1.x - t2.x;
			this.y = t1.y - t2.y;
			this.z = t1.z - t2.z;
		}

		/// <summary>
		/// Sets this Tuple3 to the sum t1 + t2.
		/// </summary>
		public void Add(Tuple3d t1, Tuple3d t2)
		{
			this.x = t1.x + t2.x;
			this.y = t1.y + t2.y;
			this.z = t1.z + t2.z;
		}

		/// <summary>
		/// Scales every component of this Tuple3 by s.
		/// </summary>
		public void Multiply(double s)
		{
			this.x *= s;
			this.y *= s;
			this.z *= s;
		}

		public override string ToString()
		{
			string xVal = string.Format("{0:f}",X);
			string yVal = string.Format("{0:f}",Y);
			string zVal = string.Format("{0:f}",Z);
			return "(" + xVal + ", " + yVal + ", " + zVal + ")";
		}
	}
}
