using System;

namespace PhylloTree
{
	/// <summary>
	/// Holds a mutable pair of doubles; every operation overwrites this instance in place rather
	/// than returning a new one.
	/// </summary>
	public abstract class Tuple2d
	{
		// double precision
		// X-Component of this Tuple2
		private double x;
		// Y-Component of this Tuple2
		private double y;

		public Tuple2d(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public Tuple2d()
		{
			x = 0;
			y = 0;
		}
		
		/// <summary>
		/// X-Component of this Tuple2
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
		/// Y-Component of this Tuple2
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
		///  Sets this Tuple2 to have the values specified in the arguments.
		/// </summary>
		/// <param name="x">the X-Component</param>
		/// <param name="y">the Y-Component</param>
		public void Set(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Gets this Tuple2 values in the specified double array.
		/// </summary>
		/// <param name="t">the doubles array.must have length >= 2</param>
		public void Get(double[] t)
		{
			// Throws IndexOutOfRangeException if t has fewer than two elements.
			t[0] = x;
			t[1] = y;
		}
		
		/// <summary>
		/// Negates the values of the argument Tuple2 and assigns
		/// the negated values to this Tuple2
		/// </summary>
		/// <param name="t1">the source Tuple2</param>
		public void Negate(Tuple2d t1)
		{
			// Reads t1 before writing, so passing this instance as t1 negates it in place.
			this.x = -t1.x;
			this.y = -t1.y;
		}
		
		/// <summary>
		/// Negate the values of this Tuple2
		/// </summary>
		public void Negate()
		{
			this.x = -this.x;
			this.y = -this.y;
		}

		/// <summary>
		/// Adds the two argument Tuple2 objects and assigns the result
		/// to this Tuple2.
		/// </summary>
		/// <param name="t1">first Tuple2</param>
		/// <param name="t2">second Tuple2</param>
		public void add(Tuple2d t1, Tuple2d t2)
		{
			// Each component is read before it is written, so t1 or t2 may be this instance.
			this.x = t1.x + t2.x;
			this.y = t1.y + t2.y;
		}

		/// <summary>
		///  Adds a Tuple2 to this Tuple2. The sum is
		/// assigned to this Tuple2.
	    /// </summary>
	    /// <param name="t1">Tuple2 to be added to this Tuple2</param>
		public void add(Tuple2d t1)
		{
			this.x += t1.x;
			this.y += t1.y;
		}

		/// <summary>
		/// Returns true if the Object t1 is of type Tuple2 and all of the
        ///* data members of t1 are equal to the corresponding data members in
        ///* this Tuple2.
		/// </summary>
		/// <param name="t1"></param>
		/// <returns></returns>
		public bool Equals(Tuple2d t1)
		{
			// A null argument raises NullReferenceException on t1.x and yields false; comparison
			// is exact, with no tolerance.
			try
			{
				return(this.x == t1.x && this.y == t1.y);
			}
			catch(NullReferenceException)
			{
				return false;
			}
		}

		public override string ToString()
		{
			// "f" gives two decimals in the current culture, so 1.005 may print as "1.00" or
			// "1.01".
			string xVal = string.Format("{0:f}",X);
			string yVal = string.Format("{0:f}",Y);
			return "Vector: (" + xVal + ", " + yVal + ")";
		}
	}
}
