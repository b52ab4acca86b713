// Stand-in for Tao.OpenGl.Gl of the Tao Framework, which no registry here serves: only the
// constants and functions PhylloTree calls, each handed on to the system's OpenGL library
// (Mesa's libGL.so.1 on Debian).
using System.Runtime.InteropServices;

namespace Tao.OpenGl
{
	public static class Gl
	{
		private const string Library = "libGL.so.1";

		public const int GL_LINES = 0x0001;
		public const int GL_TRIANGLES = 0x0004;
		public const int GL_QUADS = 0x0007;
		public const int GL_DEPTH_BUFFER_BIT = 0x0100;
		public const int GL_SRC_ALPHA = 0x0302;
		public const int GL_ONE_MINUS_SRC_ALPHA = 0x0303;
		public const int GL_BACK = 0x0405;
		public const int GL_FRONT_AND_BACK = 0x0408;
		public const int GL_LINE_SMOOTH = 0x0B20;
		public const int GL_POLYGON_SMOOTH = 0x0B41;
		public const int GL_CULL_FACE = 0x0B44;
		public const int GL_LIGHTING = 0x0B50;
		public const int GL_COLOR_MATERIAL = 0x0B57;
		public const int GL_DEPTH_TEST = 0x0B71;
		public const int GL_DITHER = 0x0BD0;
		public const int GL_BLEND = 0x0BE2;
		public const int GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
		public const int GL_LINE_SMOOTH_HINT = 0x0C52;
		public const int GL_POLYGON_SMOOTH_HINT = 0x0C53;
		public const int GL_NICEST = 0x1102;
		public const int GL_AMBIENT = 0x1200;
		public const int GL_DIFFUSE = 0x1201;
		public const int GL_SPECULAR = 0x1202;
		public const int GL_POSITION = 0x1203;
		public const int GL_COMPILE = 0x1300;
		public const int GL_SHININESS = 0x1601;
		public const int GL_MODELVIEW = 0x1700;
		public const int GL_PROJECTION = 0x1701;
		public const int GL_RGBA = 0x1908;
		public const int GL_FLAT = 0x1D00;
		public const int GL_SMOOTH = 0x1D01;
		public const int GL_COLOR_BUFFER_BIT = 0x4000;
		public const int GL_LIGHT0 = 0x4000;
		public const int GL_RESCALE_NORMAL = 0x803A;

		[DllImport(Library)] public static extern void glBegin(int mode);
		[DllImport(Library)] public static extern void glBlendFunc(int sfactor, int dfactor);
		[DllImport(Library)] public static extern void glCallList(int list);
		[DllImport(Library)] public static extern void glClear(int mask);
		[DllImport(Library)] public static extern void glClearColor(float red, float green, float blue, float alpha);
		[DllImport(Library)] public static extern void glColor3d(double red, double green, double blue);
		[DllImport(Library)] public static extern void glColor3f(float red, float green, float blue);
		[DllImport(Library)] public static extern void glColorMaterial(int face, int mode);
		[DllImport(Library)] public static extern void glCullFace(int mode);
		[DllImport(Library)] public static extern void glDisable(int cap);
		[DllImport(Library)] public static extern void glEnable(int cap);
		[DllImport(Library)] public static extern void glEnd();
		[DllImport(Library)] public static extern void glEndList();
		[DllImport(Library)] public static extern void glFlush();
		[DllImport(Library)] public static extern int glGenLists(int range);
		[DllImport(Library)] public static extern void glHint(int target, int mode);
		[DllImport(Library)] public static extern void glLightfv(int light, int pname, float[] parameters);
		[DllImport(Library)] public static extern void glLineWidth(float width);
		[DllImport(Library)] public static extern void glLoadIdentity();
		[DllImport(Library)] public static extern void glMaterialfv(int face, int pname, float[] parameters);
		[DllImport(Library)] public static extern void glMatrixMode(int mode);
		[DllImport(Library)] public static extern void glNewList(int list, int mode);
		[DllImport(Library)] public static extern void glNormal3d(double nx, double ny, double nz);
		[DllImport(Library)] public static extern void glNormal3f(float nx, float ny, float nz);
		[DllImport(Library)] public static extern void glRotatef(float angle, float x, float y, float z);
		[DllImport(Library)] public static extern void glShadeModel(int mode);
		[DllImport(Library)] public static extern void glTranslatef(float x, float y, float z);
		[DllImport(Library)] public static extern void glVertex3d(double x, double y, double z);
		[DllImport(Library)] public static extern void glVertex3f(float x, float y, float z);
		[DllImport(Library)] public static extern void glViewport(int x, int y, int width, int height);
	}
}
