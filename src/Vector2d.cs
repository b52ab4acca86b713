/*
 * Treats an X/Y pair as a 2D vector, giving dot product, length, normalization and the angle
 * between two vectors, plus operators that each return a new vector.
 */
using System;

namespace PhylloTree
{
	/// <summary>
	/// Summary description for Vector2d.
	/// </summary>
	public class Vector2d : Tuple2d
	{
		public Vector2d() : this(0, 0)
		{
		}

		public Vector2d(double x, double y) : base(x, y)
		{
		}

		public double Dot(Vector2d vector)
		{
			return this.X * vector.X + this.Y * vector.Y;
		}

		public double Length()
		{
			return System.Math.Sqrt(this.X * this.X + this.Y * this.Y);
		}


		public double LengthSquared()
		{
			return this.X * this.X + this.Y * this.Y;
		}

		public void Normalize(Vector2d v1)
		{
			double norm;
			norm = 1.0/System.Math.Sqrt((v1.X * v1.X) + (v1.Y * v1.Y));
		
			this.X = v1.X * norm;
			this.Y = v1.Y * norm;
		}
		
		public void Normalize()
		{
			double norm;
			// A zero-length vector makes the factor infinite and leaves both components NaN.
			norm = 1.0/System.Math.Sqrt((this.X*this.X) + (this.Y*this.Y));
		
			this.X *= norm;
			this.Y *= norm;
		}

		public double Angle(Vector2d v1)
		{
			double vDot = this.Dot(v1)/(this.Length()*v1.Length() );
			// Rounding can push the cosine slightly outside [-1, 1], where Math.Acos returns NaN,
			// so it is clamped first; the angle comes back in radians from 0 to π.
			if( vDot < -1.0) vDot = -1.0;
			if( vDot >  1.0) vDot =  1.0;
			return System.Math.Acos( vDot );
		}
		
		// OPERATORS
		public static Vector2d operator +(Vector2d one, Vector2d two) 
		{
			return new Vector2d(one.X + two.X,one.Y + two.Y);
		}
		public static Vector2d operator -(Vector2d one, Vector2d two) 
		{
			return new Vector2d(one.X - two.X,one.Y - two.Y);
		}
		public static Vector2d operator *(Vector2d one, double scalefactor) 
		{
			return new Vector2d(one.X*scalefactor,one.Y*scalefactor);
		}

	}
}
