using System;

namespace PhylloTree
{
	/// <summary>
	/// Summary description for MathUtils.
	/// </summary>
	public class MathUtils
	{
		public MathUtils()
		{
		}
		
		/// <summary>
		/// converts an angle in degrees to radian
		/// </summary>
		/// <param name="degree">the degree to be converted</param>
		/// <returns>the converted value of parameter "degree" in radians</returns>
		public static double DegreeToRadian(double degree)
		{
			// 180 degrees becomes pi, about 3.1416; 137.5 degrees becomes about 2.3998.
			return (degree * Math.PI) / 180.0;
		}

		/// <summary>
		/// converts an angle in radian to degrees
		/// </summary>
		/// <param name="radian">the radian to be converted</param>
		/// <returns>converted value of parameter "radian" in degrees</returns>
		public static double RadianToDegree(double radian)
		{   
			return (radian * 180)/Math.PI;

		}

		public static double MinimumInArray(double[] array)
		{
			// Throws on an empty array, and returns array[0] when the array holds a single
			// element.
			double min = array[0];
			for (int i = 1; i < array.Length; i++)
			{
				if (array[i] < min)
					min = array[i];
			}

			return min;
		}

		public static Point3d ProjectPointOntoPlane(Point3d p, Vector3d n, Point3d pointOnPlane)
		{
			// Subtracts from p the part of p1 along n; n need not be unit length because dividing
			// by its squared length normalises it.
			Vector3d p1 = new Vector3d(p - pointOnPlane);
			// A zero normal n divides by zero and gives NaN coordinates.
			Vector3d p2 = n * ((n.Dot(p1)) / n.LengthSquared());
			return pointOnPlane + (p1-p2);			
		}
	}
}
