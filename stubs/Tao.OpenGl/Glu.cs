// Stand-in for Tao.OpenGl.Glu of the Tao Framework, which no registry here serves: the two
// functions PhylloTree calls, handed on to the system's GLU library (Mesa's libGLU.so.1).
using System.Runtime.InteropServices;

namespace Tao.OpenGl
{
	public static class Glu
	{
		private const string Library = "libGLU.so.1";

		[DllImport(Library)]
		public static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);

		[DllImport(Library)]
		public static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
	}
}
