/*
 * Drives the Data tab through its named controls and private click handlers, on one ProgramFixture
 * shared by the class's tests, and checks the loaded or built tree, the info box and the files
 * written. Each test instance makes a temporary folder its current directory, so the relative
 * names used by the tests and by the screenshot code land there. Dispose moves back to the
 * previous directory before deleting the folder and all it holds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhylloTree.Tests
{
	public class DataTabTests : IClassFixture<ProgramFixture>, IDisposable
	{
		private readonly ProgramFixture program;
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own random folder.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string previousFolder = Environment.CurrentDirectory;

		public DataTabTests(ProgramFixture program)
		{
			this.program = program;
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previousFolder;
			Directory.Delete(folder, true);
		}

		private void Load(string path)
		{
			program.Control<TextBox>("pathBox").Text = path;
			program.Raise("loadButton_Click", EventArgs.Empty);
		}

		[Fact]
		public void LoadReadsBranchesAndLeavesAsNodesAndEmptyElementsCloseAtOnce()
		{
			// The outer branch is the root; tree adds no node. The root holds leaf, leaf and a
			// branch with one leaf: five nodes, depth 2. If an empty leaf did not close at once,
			// the later siblings would nest under it and the counts would differ.
			File.WriteAllText("tree.xml", "<tree><branch><leaf/><leaf></leaf><branch><leaf/></branch></branch></tree>");
			program.Run(() =>
			{
				Load(Path.GetFullPath("tree.xml"));

				PhylloTree tree = program.Generator.Tree;
				Assert.Equal(5, tree.getTotalNodes(false));
				Assert.Equal(3, tree.Root.getChildCount());
				Assert.Equal(1, tree.Root.getChildAt(2).getChildCount());
				Assert.Equal(5, program.Generator.getEdgeVertexList().Length);
				Assert.Contains("Number of Nodes:  5", program.Options.treeInfoBox.Text);
				Assert.Contains("Depth:  2", program.Options.treeInfoBox.Text);
				Assert.Equal(3, program.Control<ComboBox>("individualCCB").Items.Count);

				// A file of one node loads and draws, coloured by level too.
				File.WriteAllText("one.xml", "<tree><leaf/></tree>");
				program.Control<ComboBox>("colourTypeCB").SelectedIndex = 0;
				Load(Path.GetFullPath("one.xml"));
				Assert.Contains("Number of Nodes:  1", program.Options.treeInfoBox.Text);
				Assert.Single(program.Picture());
			});
		}

		[Fact]
		public void LoadIgnoresAMissingPathAndKeepsTheTreeForAFileThatIsNotWellFormedOrHoldsNoNode()
		{
			// The leaf inside the branch is never closed, so the file is not well-formed.
			// empty.xml parses but holds no branch or leaf.
			File.WriteAllText("broken.xml", "<tree><branch><leaf></branch></tree>");
			File.WriteAllText("empty.xml", "<tree><declarations/></tree>");
			program.Run(() =>
			{
				PhylloTree before = program.Generator.Tree;
				Load(Path.GetFullPath("missing.xml"));
				Load(Path.GetFullPath("broken.xml"));
				Load(Path.GetFullPath("empty.xml"));

				Assert.Same(before, program.Generator.Tree);
				XMLReader reader = new XMLReader();
				Assert.Null(reader.parseURL("broken.xml"));
				// One failure does not fail the reader's next file.
				File.WriteAllText("good.xml", "<tree><branch><leaf/></branch></tree>");
				Assert.NotNull(reader.parseURL("good.xml"));
			});
		}

		[Fact]
		public void CreateTreeBuildsTheSampleTreeWithTheChildCountsPerLevel()
		{
			program.Run(() =>
			{
				program.CreateTree(5, 3, 2);

				PhylloTree tree = program.Generator.Tree;
				// Five children of the root, three under each of them, two under each of those: 1
				// + 5 + 15 + 30 = 51 nodes on three levels below the root. Child 4 is the last of
				// the five.
				Assert.Equal(1 + 5 + 15 + 30, tree.getTotalNodes(false));
				Assert.Equal(3, tree.Depth);
				Assert.Equal(3, tree.Root.getChildAt(4).getChildCount());
				Assert.Equal(2, tree.Root.getChildAt(4).getChildAt(2).getChildCount());
				Assert.Contains("Number of Nodes:  51", program.Options.treeInfoBox.Text);
			});
		}

		[Fact]
		public void SaveToTifWritesTheNextScreenshotNameWithoutOverwriting()
		{
			program.Run(() =>
			{
				// counter is the number the save handler uses next, read by reflection. Its
				// successor is already on disk, so the first save writes counter. The second must
				// skip the taken name and write counter + 2, leaving the planted file as it was.
				int counter = ProgramFixture.Get<int>(typeof(MainWindow), "counter");
				string taken = "Screenshot_" + (counter + 1).ToString("000000") + ".tif";
				File.WriteAllText(taken, "kept");

				program.Raise("saveButton_Click", EventArgs.Empty);
				program.Raise("saveButton_Click", EventArgs.Empty);

				Assert.True(File.Exists("Screenshot_" + counter.ToString("000000") + ".tif"));
				Assert.Equal("kept", File.ReadAllText(taken));
				string next = "Screenshot_" + (counter + 2).ToString("000000") + ".tif";
				using (System.Drawing.Image image = System.Drawing.Image.FromFile(next))
					Assert.Equal(program.Window.Bounds.Size, image.Size);
			});
		}

		[Fact]
		public void ScreenshotNumbersArePaddedToSixDigits()
		{
			Assert.Equal("000042", ProgramFixture.Call(typeof(MainWindow), "formatNumber", 42, 6));
			Assert.Equal("000000", ProgramFixture.Call(typeof(MainWindow), "formatNumber", 0, 6));
			// Padding only widens: a number longer than six digits is kept whole.
			Assert.Equal("1234567", ProgramFixture.Call(typeof(MainWindow), "formatNumber", 1234567, 6));
		}

		/// <summary>
		/// What MainWindow.Write does once the file is chosen: gl2ps writes the drawn tree in the
		/// format that "saveps" carries.
		/// </summary>
		[Fact]
		public void VectorExportWritesEpsForFormatTwoAndPdfForFormatFour()
		{
			program.Run(() =>
			{
				program.CreateTree(5, 3, 0);
				// The main loop has drawn a frame, which leaves the view's transform in place.
				ProgramFixture.Call(typeof(MainWindow), "DrawGLScene");
				string eps = Export(2);
				Assert.StartsWith("%!PS-Adobe-3.0 EPSF", eps);
				// The node faces, as filled triangles.
				Assert.Contains(" T\n", eps);
				string pdf = Export(4);
				Assert.StartsWith("%PDF-", pdf);
				// The edges, in the renderer's grey.
				Assert.Contains("0.8 0.8 0.8 RG", pdf);
			});
		}

		private string Export(int format)
		{
			string file = Path.GetFullPath("tree" + format);
			IntPtr state = gl2ps.Functions.gl2psOpenFile(file);
			int[] viewport = { 0, 0, program.Window.Width, program.Window.Height };
			gl2ps.GL2PSrgba clearColor = new gl2ps.GL2PSrgba();
			// The page spans the window's viewport, with a 1 MiB feedback buffer. What drawTree
			// draws between begin and end page is what gl2ps records. 0 from gl2psEndPage is
			// gl2ps's success code.
			gl2ps.Functions.gl2psBeginPage(file, "test", viewport, format, 1, 512, Tao.OpenGl.Gl.GL_RGBA, 0, ref clearColor, 0, 0, 0, 1024 * 1024, state, file);
			program.Renderer.drawTree();
			Assert.Equal(0, gl2ps.Functions.gl2psEndPage());
			gl2ps.Functions.gl2psCloseFile(state);
			return File.ReadAllText(file);
		}
	}
}
