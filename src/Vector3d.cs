/*
 * Adds vector operations to Tuple3d: dot and cross products, length, normalization, tolerant
 * comparison and arithmetic. Cross and both Normalize overloads overwrite this instance, while the
 * operators and LinearInterpolation return new vectors.
 */
using System;

namespace PhylloTree
{
	public class Vector3d : Tuple3d
	{
		public Vector3d(): this(0,0,0)
		{
		}

		public Vector3d( double x, double y, double z):base( x, y  , z)
		{
		}

		public Vector3d( Tuple3d t1) : base ( t1) {}
		public Vector3d( float[] values) : base ( values) {}

		public double Dot( Vector3d vector)
		{
			return X*vector.X + Y*vector.Y + Z*vector.Z;
		}


		/// <summary>
		/// Stores v1 × v2 in this vector, e.g. (1,0,0) × (0,1,0) gives (0,0,1); X is written before
		/// Y and Z read it, so this vector must not be passed as v1 or v2.
		/// </summary>
		public void Cross( Vector3d v1, Vector3d v2)
		{
			X	= v1.Y*v2.Z - v1.Z*v2.Y;
			Y	= v1.Z*v2.X - v1.X*v2.Z;
			Z	= v1.X*v2.Y - v1.Y*v2.X;
		}

		public bool isNull()
		{
			if (X == 0 && Y == 0 && Z == 0)
				return true;
			else
				return false;
		}

		static public Vector3d LinearInterpolation( Vector3d left, Vector3d right, double interpolator)
		{
			return ((1-interpolator)*left) + (interpolator*right);
		}

		public double LengthSquared()
		{
			return X*X + Y*Y + Z*Z;
		}

		public double Length()
		{
			return Math.Sqrt(X*X + Y*Y + Z*Z);
		}

		public void Normalize( Vector3d v1)
		{
			// A zero-length input makes norm infinite and every component NaN, so isNull can be
			// checked first.
			double norm	= 1/Math.Sqrt(v1.X*v1.X + v1.Y*v1.Y + v1.Z*v1.Z);

			X	= v1.X*norm;
			Y	= v1.Y*norm;
			Z	= v1.Z*norm;
		}

		public void Normalize()
		{
			double norm	= 1/Math.Sqrt(X*X + Y*Y + Z*Z);

			X *= norm;
			Y *= norm;
			Z *= norm;
		}

		public bool ApproxEqual( Vector3d v)
		{
			// Absolute per-component tolerance, not relative to the vectors' size.
			double	tolerance	= 0.00001;

			if ( Math.Abs(X-v.X)  < tolerance && 
				Math.Abs(Y-v.Y)  < tolerance && 
				Math.Abs(Z-v.Z)  < tolerance)
				return true;
			else
				return false;
		}

		static public Vector3d operator + (Vector3d one, Vector3d two)
		{
			return new Vector3d( one.X+two.X, one.Y+two.Y, one.Z+two.Z);
		}

		static public Vector3d operator - (Vector3d one, Vector3d two)
		{
			return new Vector3d( one.X-two.X, one.Y-two.Y, one.Z-two.Z);
		}

		static public Vector3d operator *  (Vector3d one, double scalefactor)
		{
			return new Vector3d( one.X*scalefactor, one.Y*scalefactor, one.Z*scalefactor);
		}

		static public Vector3d operator *  (double scalefactor, Vector3d one)
		{
			return new Vector3d( one.X*scalefactor, one.Y*scalefactor, one.Z*scalefactor);
		}
	}
}
