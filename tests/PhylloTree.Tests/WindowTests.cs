/*
 * Feeds mouse and key events to the GL window's handlers and reads the results from MainWindow's
 * static rotation, translation, zoomfactor and keys fields. All test classes share one program, so
 * the drag test puts the view back as it was when it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PhylloTree.Tests
{
	/// <summary>
	/// The GL window's own mouse and key handlers, raised as Windows Forms raises them.
	/// </summary>
	public class WindowTests : IClassFixture<ProgramFixture>
	{
		private readonly ProgramFixture program;

		public WindowTests(ProgramFixture program)
		{
			this.program = program;
		}

		/// <summary>
		/// The move with no button sets the start point, so the move with the button held is
		/// measured from (x0, y0).
		/// </summary>
		private void Drag(MouseButtons button, int x0, int y0, int x1, int y1)
		{
			ProgramFixture.Call(program.Window, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x0, y0, 0));
			ProgramFixture.Call(program.Window, "OnMouseDown", new MouseEventArgs(button, 1, x0, y0, 0));
			ProgramFixture.Call(program.Window, "OnMouseMove", new MouseEventArgs(button, 0, x1, y1, 0));
		}

		[Fact]
		public void LeftDragRotatesRightDragZoomsMiddleDragPans()
		{
			program.Run(() =>
			{
				double[] rotation = ProgramFixture.Get<double[]>(typeof(MainWindow), "rotation");
				double[] translation = ProgramFixture.Get<double[]>(typeof(MainWindow), "translation");
				Func<double> zoom = () => ProgramFixture.Get<double>(typeof(MainWindow), "zoomfactor");
				double zoomBefore = zoom();
				int before = program.Picture().Values.Sum(blob => blob.Count);

				Drag(MouseButtons.Left, 100, 100, 110, 130);
				// Vertical motion turns about x and horizontal motion about y: dy 30 gives −30 and
				// dx 10 gives 10.
				Assert.Equal(-30, rotation[0]);
				Assert.Equal(10, rotation[1]);
				Drag(MouseButtons.Right, 100, 100, 180, 100);
				// dx 80 adds 2 to the zoom, one for every 40 pixels.
				Assert.Equal(zoomBefore + 2, zoom());
				Drag(MouseButtons.Middle, 100, 100, 140, 120);
				// dx 40 pans by 1 and dy 20 by −0.5, also 40 pixels a unit, with y flipped.
				Assert.Equal(1, translation[0], 6);
				Assert.Equal(-0.5, translation[1], 6);

				// Seen from the side and nearer, the tree covers other pixels.
				Assert.NotEqual(before, program.Picture().Values.Sum(blob => blob.Count));
				rotation[0] = rotation[1] = translation[0] = translation[1] = 0;
				typeof(MainWindow).GetField("zoomfactor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, zoomBefore);
			});
		}

		[Fact]
		public void KeysAreHeldForTheMainLoopAndASavesAScreenshot()
		{
			// A fresh temporary folder becomes the current directory, so the screenshot lands
			// there alone and is deleted afterwards.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			string previousFolder = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				program.Run(() =>
				{
					bool[] keys = ProgramFixture.Get<bool[]>(typeof(MainWindow), "keys");
					foreach (Keys key in new Keys[] { Keys.Escape, Keys.F1, Keys.A })
					{
						ProgramFixture.Call(program.Window, "OnKeyDown", new KeyEventArgs(key));
						// Each key stays marked in keys from OnKeyDown until OnKeyUp.
						Assert.True(keys[(int)key]);
						ProgramFixture.Call(program.Window, "OnKeyUp", new KeyEventArgs(key));
						Assert.False(keys[(int)key]);
					}
					// Exactly one screenshot file matches the pattern after A is pressed.
					Assert.Single(Directory.GetFiles(folder, "Screenshot_??????.tif"));
				});
			}
			finally
			{
				Environment.CurrentDirectory = previousFolder;
				Directory.Delete(folder, true);
			}
		}
	}
}
