/*
 * Declares platform-invoke entry points into the native gl2ps library, which turns OpenGL drawing
 * into vector output such as PostScript or PDF. Callers open a file, begin a page, issue their
 * OpenGL calls, then end the page and close the file. The IntPtr that gl2psOpenFile returns is the
 * handle passed back to gl2psBeginPage and gl2psCloseFile.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace gl2ps
{
	 public class Functions
	{
		[DllImport("gl2ps")]
		public static extern  IntPtr gl2psOpenFile( [MarshalAs (UnmanagedType.LPStr)] string fileName);

		[DllImport("gl2ps")]
		public static extern  void gl2psCloseFile( IntPtr fptr);

		/// <summary>
		/// Strings are marshalled as ANSI character pointers. The colormap struct is passed by
		/// reference in both directions, and buffersize sets the feedback buffer that captures
		/// primitives.
		/// </summary>
		[DllImport("gl2ps")]
		public static extern  int gl2psBeginPage( [MarshalAs (UnmanagedType.LPStr)] string title, [MarshalAs (UnmanagedType.LPStr)] string producer,
			[MarshalAs (UnmanagedType.LPArray)] int[]  viewport, int format, int sort, int options, int colormode, int colorsize,
			 [In, Out] ref GL2PSrgba  colormap, int nr, int ng, int nb, int buffersize, IntPtr fptr, [MarshalAs (UnmanagedType.LPStr)] string filename);

		[DllImport("gl2ps")]
		public static extern  int gl2psEndPage();

		[DllImport("gl2ps")]
		public static extern  int gl2psSetOptions( int options);

		[DllImport("gl2ps")]
		public static extern  int gl2psBeginViewport( int[] viewport);

		[DllImport("gl2ps")]
		public static extern  int gl2psEndViewport();

		[DllImport("gl2ps")]
		public static extern  int gl2psText( [MarshalAs (UnmanagedType.LPStr)] string str, [MarshalAs (UnmanagedType.LPStr)] string fontname, short fontsize);

		[DllImport("gl2ps")]
		public static extern  int gl2psTextOpt( [MarshalAs (UnmanagedType.LPStr)] string str, [MarshalAs (UnmanagedType.LPStr)] string fontname, short fontsize, int align, float angle);

		/// <summary>
		/// Pixel data goes across as a raw unmanaged pointer, so the caller must keep that memory
		/// pinned or natively allocated for the whole call.
		/// </summary>
		[DllImport("gl2ps")]
		public static extern  int gl2psDrawPixels( int width, int height, int xorig, int yorig, int format, int type, IntPtr pixels);

		[DllImport("gl2ps")]
		public static extern  int gl2psEnable( int mode);

		[DllImport("gl2ps")]
		public static extern  int gl2psDisable( int mode);

		[DllImport("gl2ps")]
		public static extern  int gl2psPointSize( float value);

		[DllImport("gl2ps")]
		public static extern  int gl2psLineWidth( float value);

		[DllImport("gl2ps")]
		public static extern  int gl2psBlendFunc( int sfactor, int dfactor);

		[DllImport("gl2ps")]
		public static extern  int gl2psDrawImageMap( int width, int height, float[]  position, IntPtr imagemap);
	 }
}
