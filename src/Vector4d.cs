/*
 * Four-component vector over Tuple4d with indexed access, a dot product across all four components
 * and component-wise add, subtract and scale.
 */
namespace PhylloTree
{
	public class Vector4d : Tuple4d
	{
		public Vector4d(): this(0,0,0,0)
		{
		}

		public Vector4d( double x, double y, double z, double w): base(x, y  , z, w)
		{
		}

		/// <summary>
		/// Indexes 0 to 3 select X, Y, Z and W; any other index returns 0 instead of throwing.
		/// </summary>
		public double GetCoordinate(int index)
		{
			switch (index)
			{
				case 0:
					return X;
				case 1:
					return Y;
				case 2: 
					return Z;
				case 3:
					return W;
				default:
					return 0;
			}

		}

		/// <summary>
		/// Example: (1,2,3,1) · (4,5,6,0) = 4+10+18+0 = 32.
		/// </summary>
		public double Dot(Vector4d right)
		{
			return X*right.X + Y*right.Y + Z*right.Z + W*right.W;
		}

	
		static public Vector4d operator + (Vector4d one, Vector4d two)
		{
			return new Vector4d( one.X+two.X, one.Y+two.Y, one.Z+two.Z, one.W+two.W);
		}

		static public Vector4d operator - (Vector4d one, Vector4d two)
		{
			return new Vector4d( one.X-two.X, one.Y-two.Y, one.Z-two.Z, one.W-two.W);
		}

		static public Vector4d operator *  (Vector4d one, double scalefactor)
		{
			return new Vector4d( one.X*scalefactor, one.Y*scalefactor, one.Z*scalefactor, one.W*scalefactor);
		}
	}
}
