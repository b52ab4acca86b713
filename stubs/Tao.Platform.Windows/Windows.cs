// Stand-in for Tao.Platform.Windows of the Tao Framework, which no registry here serves: the
// Win32 members MainWindow calls (User, Gdi, Wgl, Kernel), done with GLX on the X11 window that
// Mono's Windows Forms gives the form. A "device context" here is the form's X window; trimming
// the working set and restoring the display mode have nothing to do and answer success.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tao.Platform.Windows
{
	public static class User
	{
		public const int CS_VREDRAW = 0x0001;
		public const int CS_HREDRAW = 0x0002;
		public const int CS_OWNDC = 0x0020;

		/// <summary>
		/// The X window of the control's client area, from Mono's Hwnd.ObjectFromHandle.
		/// </summary>
		public static IntPtr GetDC(IntPtr hWnd)
		{
			Assembly forms = typeof(Form).Assembly;
			object hwnd = forms.GetType("System.Windows.Forms.Hwnd")
				.GetMethod("ObjectFromHandle", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { hWnd });
			if (hwnd == null)
				return IntPtr.Zero;
			Glx.Client = Control.FromHandle(hWnd);
			return (IntPtr)hwnd.GetType().GetProperty("ClientWindow", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hwnd, null);
		}

		public static bool ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			return true;
		}

		public static int ChangeDisplaySettings(IntPtr devMode, int flags)
		{
			return 0;
		}
	}

	public static class Gdi
	{
		public const int PFD_DOUBLEBUFFER = 0x00000001;
		public const int PFD_DRAW_TO_WINDOW = 0x00000004;
		public const int PFD_SUPPORT_OPENGL = 0x00000020;
		public const int PFD_TYPE_RGBA = 0;
		public const int PFD_MAIN_PLANE = 0;

		[StructLayout(LayoutKind.Sequential)]
		public struct PIXELFORMATDESCRIPTOR
		{
			public short nSize;
			public short nVersion;
			public int dwFlags;
			public byte iPixelType;
			public byte cColorBits;
			public byte cRedBits;
			public byte cRedShift;
			public byte cGreenBits;
			public byte cGreenShift;
			public byte cBlueBits;
			public byte cBlueShift;
			public byte cAlphaBits;
			public byte cAlphaShift;
			public byte cAccumBits;
			public byte cAccumRedBits;
			public byte cAccumGreenBits;
			public byte cAccumBlueBits;
			public byte cAccumAlphaBits;
			public byte cDepthBits;
			public byte cStencilBits;
			public byte cAuxBuffers;
			public byte iLayerType;
			public byte bReserved;
			public int dwLayerMask;
			public int dwVisibleMask;
			public int dwDamageMask;
		}

		/// <summary>
		/// Picks a GLX visual with the descriptor's double buffering and depth bits; answers 1
		/// when one is found, else 0.
		/// </summary>
		public static int ChoosePixelFormat(IntPtr deviceContext, ref PIXELFORMATDESCRIPTOR pfd)
		{
			int[] attributes = {
				Glx.GLX_RGBA,
				Glx.GLX_DEPTH_SIZE, pfd.cDepthBits,
				(pfd.dwFlags & PFD_DOUBLEBUFFER) != 0 ? Glx.GLX_DOUBLEBUFFER : 0,
				0 };
			IntPtr display = Glx.Display;
			Glx.Visual = Glx.glXChooseVisual(display, Glx.XDefaultScreen(display), attributes);
			return Glx.Visual == IntPtr.Zero ? 0 : 1;
		}

		public static bool SetPixelFormat(IntPtr deviceContext, int pixelFormat, ref PIXELFORMATDESCRIPTOR pfd)
		{
			return pixelFormat != 0 && Glx.Visual != IntPtr.Zero;
		}

		/// <summary>
		/// Mono can leave the client X window larger than the form's client area, by the window
		/// manager's frame; it is first trimmed to the client area, as a Win32 window's DC is.
		/// </summary>
		public static bool SwapBuffers(IntPtr deviceContext)
		{
			IntPtr root;
			int x, y, width, height, border, depth;
			Glx.XGetGeometry(Glx.Display, deviceContext, out root, out x, out y, out width, out height, out border, out depth);
			if (width != Glx.Client.ClientSize.Width || height != Glx.Client.ClientSize.Height)
				Glx.XResizeWindow(Glx.Display, deviceContext, Glx.Client.ClientSize.Width, Glx.Client.ClientSize.Height);
			Glx.glXSwapBuffers(Glx.Display, deviceContext);
			return true;
		}
	}

	public static class Wgl
	{
		public static IntPtr wglCreateContext(IntPtr deviceContext)
		{
			return Glx.glXCreateContext(Glx.Display, Glx.Visual, IntPtr.Zero, true);
		}

		public static bool wglMakeCurrent(IntPtr deviceContext, IntPtr renderingContext)
		{
			return Glx.glXMakeCurrent(Glx.Display, deviceContext, renderingContext);
		}

		public static bool wglDeleteContext(IntPtr renderingContext)
		{
			Glx.glXDestroyContext(Glx.Display, renderingContext);
			return true;
		}
	}

	public static class Kernel
	{
		public static bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize)
		{
			return true;
		}
	}

	internal static class Glx
	{
		public const int GLX_RGBA = 4;
		public const int GLX_DOUBLEBUFFER = 5;
		public const int GLX_DEPTH_SIZE = 12;

		/// <summary>
		/// The visual chosen by the last ChoosePixelFormat.
		/// </summary>
		public static IntPtr Visual;

		/// <summary>
		/// The control of the last GetDC.
		/// </summary>
		public static Control Client;

		/// <summary>
		/// The X display that Mono's Windows Forms opened (XplatUIX11.DisplayHandle).
		/// </summary>
		public static IntPtr Display
		{
			get
			{
				Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
				return (IntPtr)x11.GetField("DisplayHandle", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			}
		}

		[DllImport("libX11.so.6")]
		public static extern int XDefaultScreen(IntPtr display);

		[DllImport("libX11.so.6")]
		public static extern int XGetGeometry(IntPtr display, IntPtr drawable, out IntPtr root, out int x, out int y, out int width, out int height, out int border, out int depth);

		[DllImport("libX11.so.6")]
		public static extern int XResizeWindow(IntPtr display, IntPtr window, int width, int height);

		[DllImport("libGL.so.1")]
		public static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attributes);

		[DllImport("libGL.so.1")]
		public static extern IntPtr glXCreateContext(IntPtr display, IntPtr visual, IntPtr shareList, bool direct);

		[DllImport("libGL.so.1")]
		public static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);

		[DllImport("libGL.so.1")]
		public static extern void glXDestroyContext(IntPtr display, IntPtr context);

		[DllImport("libGL.so.1")]
		public static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
	}
}
