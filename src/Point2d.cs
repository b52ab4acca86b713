/*
 * Adds Euclidean distance between two points to the plain X/Y pair of Tuple2d, with a squared form
 * that skips the square root.
 */
using System;

namespace PhylloTree
{
	/// <summary>
	/// Summary description for Point2d.
	/// </summary>
	public class Point2d : Tuple2d
	{
		public Point2d(double x, double y) : base(x, y)
		{
		}
		
		public double DistanceSquared(Point2d p1)
		{
			double dx, dy;

			dx =  X-p1.X; 
			dy =  Y-p1.Y; 
			return(dx*dx + dy*dy);
		}
		
		public double Distance(Point2d p1)
		{
			double dx, dy;

			dx =  X-p1.X; 
			dy =  Y-p1.Y; 
			return System.Math.Sqrt(dx*dx + dy*dy);
		}

	}
}
