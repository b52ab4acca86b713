using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhylloTree.Tests
{
	/// <summary>
	/// Starts the program as MainWindow.Main does, through CreateGLWindow (the GL window, its
	/// context, InitGL and the options dialog), without the message loop. Windows Forms and GL
	/// work for every test runs on the one thread that made the window and the context.
	/// </summary>
	public class ProgramFixture : IDisposable
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static ProgramFixture()
		{
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public ProgramFixture()
		{
			Run(() =>
			{
				Get<double[]>(typeof(MainWindow), "rotation")[0] = 0;
				Get<double[]>(typeof(MainWindow), "rotation")[1] = 0;
				Get<double[]>(typeof(MainWindow), "translation")[0] = 0;
				Get<double[]>(typeof(MainWindow), "translation")[1] = 0;
				typeof(MainWindow).GetField("zoomfactor", Any).SetValue(null, 1.0);
				Assert.True((bool)Call(typeof(MainWindow), "CreateGLWindow", "PhylloTree", 640, 480, 16, false));
			});
		}

		public void Dispose()
		{
			Run(() => { Options.Close(); Call(typeof(MainWindow), "KillGLWindow"); });
		}

		public void Run(Action action)
		{
			ExceptionDispatchInfo error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				work.Add(() =>
				{
					try { action(); }
					catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// Calls a method of the program by name; target is the object, or the type for a static.
		/// </summary>
		public static object Call(object target, string name, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			try
			{
				return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static T Get<T>(object target, string name)
		{
			Type type = target as Type ?? target.GetType();
			for (; type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any);
				if (field != null)
					return (T)field.GetValue(target is Type ? null : target);
			}
			throw new MissingFieldException(name);
		}

		public MainWindow Window { get { return (MainWindow)Get<Form>(typeof(MainWindow), "form"); } }
		public OptionsDialog Options { get { return Get<OptionsDialog>(typeof(MainWindow), "options"); } }
		public TreeGenerator Generator { get { return Get<TreeGenerator>(typeof(MainWindow), "treeGenerator"); } }
		public TreeRenderer Renderer { get { return Get<TreeRenderer>(typeof(MainWindow), "treeRenderer"); } }

		/// <summary>
		/// A control of the options dialog, by its field name.
		/// </summary>
		public T Control<T>(string name)
		{
			return Get<T>(Options, name);
		}

		/// <summary>
		/// Raises an event handler of the options dialog by name, as its control would.
		/// </summary>
		public void Raise(string handler, EventArgs e)
		{
			Call(Options, handler, null, e);
		}

		/// <summary>
		/// Builds a sample tree with the Data tab's Create Tree.
		/// </summary>
		public void CreateTree(int level0, int level1, int level2)
		{
			Control<NumericUpDown>("level1Number").Value = level0;
			Control<NumericUpDown>("level2Number").Value = level1;
			Control<NumericUpDown>("level3Number").Value = level2;
			Raise("CreateSampleTree_Click", EventArgs.Empty);
		}

		[DllImport("libGL.so.1")]
		private static extern void glReadPixels(int x, int y, int width, int height, int format, int type, byte[] pixels);

		[DllImport("libGL.so.1")]
		private static extern void glPixelStorei(int name, int param);

		/// <summary>
		/// The pixels of one colour in a picture: how many, and their centre.
		/// </summary>
		public class Blob
		{
			public int Count;
			public double X, Y;
		}

		/// <summary>
		/// Draws a frame as the main loop does and gathers the pixels of each colour (0xRRGGBB)
		/// other than the white background.
		/// </summary>
		public Dictionary<int, Blob> Picture()
		{
			Call(typeof(MainWindow), "DrawGLScene");
			int width = Window.ClientSize.Width, height = Window.ClientSize.Height;
			byte[] pixels = new byte[width * height * 3];
			glPixelStorei(0x0D05, 1);
			glReadPixels(0, 0, width, height, 0x1907, 0x1401, pixels);
			Dictionary<int, Blob> colours = new Dictionary<int, Blob>();
			for (int i = 0; i < width * height; i++)
			{
				int colour = (pixels[3 * i] << 16) | (pixels[3 * i + 1] << 8) | pixels[3 * i + 2];
				if (colour == 0xFFFFFF)
					continue;
				Blob blob;
				if (!colours.TryGetValue(colour, out blob))
					colours[colour] = blob = new Blob();
				blob.X = (blob.X * blob.Count + i % width) / (blob.Count + 1);
				blob.Y = (blob.Y * blob.Count + i / width) / (blob.Count + 1);
				blob.Count++;
			}
			return colours;
		}

		/// <summary>
		/// Sets the view's rotation about the x axis, as a vertical left drag does.
		/// </summary>
		public static void Tilt(double degrees)
		{
			Get<double[]>(typeof(MainWindow), "rotation")[0] = degrees;
		}

		public static int Rgb(ColorRGB c)
		{
			return ((int)Math.Round(c.getR() * 255) << 16) | ((int)Math.Round(c.getG() * 255) << 8) | (int)Math.Round(c.getB() * 255);
		}
	}
}
