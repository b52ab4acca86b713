namespace PhylloTree
{
	/// <summary>
	/// 4x4 matrix for homogeneous transforms, stored row by row.
	/// </summary>
	public class Matrix4d
	{
		private double[,] m = new double[4,4];

		/// <summary>
		/// The sixteen values are given row by row: m00, m01, m02, m03, m10, ...
		/// </summary>
		public Matrix4d(double m00, double m01, double m02, double m03,
			double m10, double m11, double m12, double m13,
			double m20, double m21, double m22, double m23,
			double m30, double m31, double m32, double m33)
		{
			m[0,0] = m00; m[0,1] = m01; m[0,2] = m02; m[0,3] = m03;
			m[1,0] = m10; m[1,1] = m11; m[1,2] = m12; m[1,3] = m13;
			m[2,0] = m20; m[2,1] = m21; m[2,2] = m22; m[2,3] = m23;
			m[3,0] = m30; m[3,1] = m31; m[3,2] = m32; m[3,3] = m33;
		}

		private Matrix4d()
		{
		}

		/// <summary>
		/// Returns matrix * v, with v taken as a column vector.
		/// </summary>
		static public Vector4d Mult(Matrix4d matrix, Vector4d v)
		{
			double[] r = new double[4];
			for (int i = 0; i < 4; i++)
			{
				r[i] = matrix.m[i,0]*v.X + matrix.m[i,1]*v.Y + matrix.m[i,2]*v.Z + matrix.m[i,3]*v.W;
			}
			return new Vector4d(r[0], r[1], r[2], r[3]);
		}

		/// <summary>
		/// Matrix product; applied to a vector, right acts first, then left.
		/// </summary>
		static public Matrix4d operator * (Matrix4d left, Matrix4d right)
		{
			Matrix4d result = new Matrix4d();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					double sum = 0;
					for (int k = 0; k < 4; k++)
						sum += left.m[i,k]*right.m[k,j];
					result.m[i,j] = sum;
				}
			}
			return result;
		}
	}
}
