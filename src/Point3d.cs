/*
 * Models a position in 3D space on top of Tuple3d's X, Y and Z, adding distance measures,
 * interpolation and arithmetic; every operator builds a new Point3d and leaves its operands
 * unchanged.
 */
using System;

namespace PhylloTree
{
	public class Point3d : Tuple3d
	{
		public Point3d():this(0,0,0)
		{
		}

		public Point3d( double x, double y, double z):base( x, y  , z)
		{
		}

		public Point3d( Tuple3d t1) : base ( t1) {}

		/// <summary>
		/// Skips the square root, so it is cheaper when only comparing which of two points is
		/// nearer.
		/// </summary>
		public double DistanceSquared( Point3d p1)
		{
			double	dx = this.X - p1.X;
			double  dy = this.Y - p1.Y;
			double  dz = this.Z - p1.Z;
			
			return dx*dx + dy*dy +dz*dz;
		}

		/// <summary>
		/// Relies on the scalar * and Point3d + operators below; 0 yields left and 1 yields right,
		/// e.g. left (0,0,0), right (2,4,0) with 0.25 gives (0.5,1,0).
		/// </summary>
		static public Point3d LinearInterpolation( Point3d left, Point3d right, double interpolator)
		{
			return (1-interpolator)*left + (interpolator)*right;
		}

		public double Distance( Point3d p1)
		{
			double	dx = this.X - p1.X;
			double  dy = this.Y - p1.Y;
			double  dz = this.Z - p1.Z;
			
			return Math.Sqrt(dx*dx + dy*dy +dz*dz);
		}
		
		static public Point3d operator * (double scalefactor, Point3d one)
		{
			return new Point3d(one.X * scalefactor, one.Y * scalefactor, one.Z*scalefactor);
		}

		static public Point3d operator - (Point3d one, Point3d two)
		{
			return new Point3d( one.X-two.X, one.Y-two.Y, one.Z-two.Z);
		}
		
		static public Point3d operator + (Point3d left, Vector3d right)
		{
			return new Point3d(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
		}

		static public Point3d operator + (Point3d one, Point3d two)
		{
			return new Point3d( one.X+two.X, one.Y+two.Y, one.Z+two.Z);
		}

	}
}
