/*
 * Each test sets Drawing tab controls by name, renders a frame with program.Picture and compares
 * its colours, each mapped to a Blob whose pixel Count and X, Y position are checked. One fixture
 * window serves all tests of the class, so whatever a test leaves switched on carries into the
 * next. Nodes rebuilds the tree and settings at the start of each. Colours are read as
 * Blue-to-Cyan entries, so a colour in the frame tells which scale index the renderer chose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PhylloTree.Tests
{
	/// <summary>
	/// The Drawing tab's controls, seen in the frame the GL window draws. The tree is the root
	/// with three children, tilted so that no node hides another.
	/// </summary>
	public class DrawingTabTests : IClassFixture<ProgramFixture>
	{
		private readonly ProgramFixture program;

		public DrawingTabTests(ProgramFixture program)
		{
			this.program = program;
		}

		/// <summary>
		/// Nodes alone, in Blue-to-Cyan, coloured by the given type over the full range.
		/// </summary>
		private void Nodes(int colourType)
		{
			program.CreateTree(3, 0, 0);
			ProgramFixture.Tilt(45);
			program.Control<CheckBox>("drawEdgesCB").Checked = false;
			program.Control<NumericUpDown>("nodeSizer").Value = 0.3m;
			program.Control<ComboBox>("csBox").SelectedIndex = (int)ColorScale.Scales.BTC_SCALE;
			program.Control<NumericUpDown>("minCS").Value = 0;
			program.Control<NumericUpDown>("maxCS").Value = 255;
			program.Control<ComboBox>("colourTypeCB").SelectedIndex = colourType;
		}

		private static int BlueToCyan(int index)
		{
			// Entry 85 is (0, 85, 255), packed as 0x0055FF.
			return (index << 8) | 0xFF;
		}

		[Fact]
		public void EdgesAreDrawnOnlyWhenAskedInTheirColourWidthAndSmoothing()
		{
			program.Run(() =>
			{
				Nodes(2);
				program.Control<CheckBox>("drawEdgesCB").Checked = true;
				program.Control<CheckBox>("cbLineSmooth").Checked = false;
				EventObject red = new EventObject("edgecolor");
				red.ObjectValue = new ColorRGB(255, 0, 0);
				// The edge colour comes in as an OptionsChanged event with command "edgecolor",
				// the form OptionsDialog's Changed event carries.
				ProgramFixture.Call(typeof(MainWindow), "OptionsChanged", null, red);
				program.Control<NumericUpDown>("edgeWidth").Value = 1;
				int thin = program.Picture()[0xFF0000].Count;
				program.Control<NumericUpDown>("edgeWidth").Value = 4;
				Dictionary<int, ProgramFixture.Blob> wide = program.Picture();
				Assert.True(wide[0xFF0000].Count > 2 * thin);

				program.Control<CheckBox>("cbLineSmooth").Checked = true;
				// Smoothing blends edge pixels with what lies behind them, which adds colours the
				// unsmoothed frame lacks.
				Assert.True(program.Picture().Count > wide.Count);

				program.Control<CheckBox>("drawEdgesCB").Checked = false;
				Assert.False(program.Picture().ContainsKey(0xFF0000));
			});
		}

		[Fact]
		public void NodeShapesAreDrawnAtEachNodeInTheChosenSize()
		{
			program.Run(() =>
			{
				Nodes(2);
				Dictionary<int, ProgramFixture.Blob> cubes = program.Picture();
				program.Control<RadioButton>("tetrahedronButton").Checked = true;
				Assert.Equal(1, program.Renderer.NodeShape);
				Dictionary<int, ProgramFixture.Blob> tetrahedra = program.Picture();
				program.Control<RadioButton>("pseudoSphereButton").Checked = true;
				Assert.Equal(2, program.Renderer.NodeShape);
				Dictionary<int, ProgramFixture.Blob> spheres = program.Picture();
				program.Control<NumericUpDown>("nodeSizer").Value = 0.6m;
				Dictionary<int, ProgramFixture.Blob> bigSpheres = program.Picture();

				// Coloured in subtree, the four nodes take indices 0, 85, 170 and 255, so each
				// node is one blob.
				foreach (int index in new int[] { 0, 85, 170, 255 })
				{
					ProgramFixture.Blob cube = cubes[BlueToCyan(index)], sphere = spheres[BlueToCyan(index)];
					Assert.True(tetrahedra[BlueToCyan(index)].Count < cube.Count);
					// Round, and at the cube's place.
					Assert.InRange(sphere.Count, 0.4 * cube.Count, 0.8 * cube.Count);
					Assert.InRange(sphere.X - cube.X, -1.5, 1.5);
					Assert.InRange(sphere.Y - cube.Y, -1.5, 1.5);
					// Doubling the size from 0.3 to 0.6 quadruples the area on screen; 3 to 5
					// times allows for pixels at the rim.
					Assert.InRange(bigSpheres[BlueToCyan(index)].Count, 3 * sphere.Count, 5 * sphere.Count);
				}

				program.Control<RadioButton>("cubeButton").Checked = true;
				Assert.Equal(0, program.Renderer.NodeShape);
			});
		}

		[Fact]
		public void ColourTypesIndexTheScaleByLevelBySubtreeAndInSubtree()
		{
			program.Run(() =>
			{
				Nodes(0);
				// The two levels take the two ends of the range: 0 and 255 at first, then 100 and
				// 200.
				Assert.Equal(new[] { BlueToCyan(0), BlueToCyan(255) }, program.Picture().Keys.OrderBy(c => c));
				program.Control<NumericUpDown>("minCS").Value = 100;
				program.Control<NumericUpDown>("maxCS").Value = 200;
				Assert.Equal(new[] { BlueToCyan(100), BlueToCyan(200) }, program.Picture().Keys.OrderBy(c => c));
				// Min is kept below max, and max above min; the renderer gets the corrected value.
				program.Control<NumericUpDown>("minCS").Value = 200;
				// With max at 200, a min of 200 is pushed down to 199. The max of 199 that follows
				// equals that min, so it is pushed back up to 200.
				Assert.Equal(199, program.Renderer.ColorMinValue);
				program.Control<NumericUpDown>("maxCS").Value = 199;
				Assert.Equal(200, program.Renderer.ColorMaxValue);

				// By subtree, each child of the root has its own colour, even with no children.
				Nodes(1);
				// Indices 255 / 3 = 85 apart, one for each of the four nodes.
				Assert.Equal(new[] { BlueToCyan(0), BlueToCyan(85), BlueToCyan(170), BlueToCyan(255) }, program.Picture().Keys.OrderBy(c => c));
				program.CreateTree(3, 2, 0);
				// Grandchildren add no colour of their own.
				Assert.Equal(4, program.Picture().Count);
				Nodes(2);
				Assert.Equal(new[] { BlueToCyan(0), BlueToCyan(85), BlueToCyan(170), BlueToCyan(255) }, program.Picture().Keys.OrderBy(c => c));

				// With more children than colours the index wraps around the scale.
				program.Control<ComboBox>("csBox").SelectedIndex = (int)ColorScale.Scales.DIFF_SCALE;
				// DiffColors has 13 entries, so the range becomes 0 to 12.
				Assert.Equal(12, program.Renderer.ColorMaxValue);
				program.CreateTree(20, 0, 0);
				int[] custom = DiffColors.rgb.Select(ProgramFixture.Rgb).ToArray();
				ICollection<int> seen = program.Picture().Keys;
				Assert.All(seen, colour => Assert.Contains(colour, custom));
				// Twenty subtrees are more than the 13 entries, so indices must wrap rather than
				// run past the table.
				Assert.True(seen.Count >= 8);
			});
		}

		[Fact]
		public void LightingShadesTheNodesAndDebugTurnsOnTheAuxiliaryLines()
		{
			program.Run(() =>
			{
				Nodes(2);
				int[] flat = program.Picture().Keys.ToArray();
				program.Control<CheckBox>("lightingBox").Checked = true;
				Assert.True(program.Renderer.IsLighting);
				// Shading spreads each node over several tones, so more than four new colours
				// appear. Switching lighting off must give back exactly the flat set.
				Assert.True(program.Picture().Keys.Except(flat).Count() > 4);
				program.Control<CheckBox>("lightingBox").Checked = false;
				Assert.Equal(flat.OrderBy(c => c), program.Picture().Keys.OrderBy(c => c));

				program.Control<CheckBox>("CBDrawAux").Checked = true;
				Assert.True(program.Renderer.DrawAuxData);
				// Switched back off, since the shared window carries it into the next test.
				program.Control<CheckBox>("CBDrawAux").Checked = false;
			});
		}
	}
}
