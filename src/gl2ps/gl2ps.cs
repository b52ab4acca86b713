/*
 * Declares the values and the colour struct passed to the gl2ps library from managed code. One
 * enum holds its version, output format, sort mode, status, option, state and text alignment
 * codes. A sequentially laid out struct carries one colour.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace gl2ps
{
	
	/// <summary>
	/// Gl2ps constants.
	/// </summary>
	[Flags]
	public enum Constants
	{
		/// <summary>
		/// Groups reuse the same numbers, so compare or combine values only within one group.
		/// </summary>
		GL2PS_MAJOR_VERSION = 1,
		GL2PS_MINOR_VERSION = 2,
		GL2PS_PATCH_VERSION = 4,
		GL2PS_VERSION = 1,
		GL2PS_PS = 1,
		GL2PS_EPS = 2,
		GL2PS_TEX = 3,
		GL2PS_PDF = 4,
		GL2PS_NO_SORT = 1,
		GL2PS_SIMPLE_SORT = 2,
		GL2PS_BSP_SORT = 3,
		GL2PS_SUCCESS = 0,
		GL2PS_INFO = 1,
		GL2PS_WARNING = 2,
		GL2PS_ERROR = 3,
		GL2PS_NO_FEEDBACK = 4,
		GL2PS_OVERFLOW = 5,
		GL2PS_UNINITIALIZED = 6,
		GL2PS_NONE = 0,
		/// <summary>
		/// Options from here to GL2PS_NO_BLENDING are distinct powers of two and can be ORed
		/// together.
		/// </summary>
		GL2PS_DRAW_BACKGROUND = 1,
		GL2PS_SIMPLE_LINE_OFFSET = 2 ,
		GL2PS_SILENT = 4 ,
		GL2PS_BEST_ROOT = 8 ,
		GL2PS_OCCLUSION_CULL = 16 ,
		GL2PS_NO_TEXT = 32 ,
		GL2PS_LANDSCAPE = 64 ,
		GL2PS_NO_PS3_SHADING = 128 ,
		GL2PS_NO_PIXMAP = 256 ,
		GL2PS_USE_CURRENT_VIEWPORT = 512 ,
		GL2PS_COMPRESS = 1024 ,
		GL2PS_NO_BLENDING = 2048 ,
		GL2PS_POLYGON_OFFSET_FILL = 1 ,
		GL2PS_POLYGON_BOUNDARY = 2 ,
		GL2PS_LINE_STIPPLE = 3 ,
		GL2PS_BLEND = 4 ,
		GL2PS_TEXT_C = 1 ,
		GL2PS_TEXT_CL = 2 ,
		GL2PS_TEXT_CR = 3 ,
		GL2PS_TEXT_B = 4 ,
		GL2PS_TEXT_BL = 5 ,
		GL2PS_TEXT_BR = 6 ,
		GL2PS_TEXT_T = 7 ,
		GL2PS_TEXT_TL = 8 ,
		GL2PS_TEXT_TR = 9 

	}
	
	/// <summary>
	/// GLPS RGBA.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GL2PSrgba{
		
		/// <summary>
		/// Marshalled inline as a fixed run of four floats.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
		public float[] data;
	}
}
