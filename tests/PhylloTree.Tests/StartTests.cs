/*
 * Checks the program just after start: the window title, the node count and depth the info box
 * shows for the demo tree, that getEdgeVertexList holds each node's centre at its ID with no two
 * alike, and that a drawn frame shows more than ten HeatedObject colours.
 */
using System.Linq;
using Xunit;

namespace PhylloTree.Tests
{
	public class StartTests : IClassFixture<ProgramFixture>
	{
		private readonly ProgramFixture program;

		public StartTests(ProgramFixture program)
		{
			this.program = program;
		}

		[Fact]
		public void TheDemoTreeIsLaidOutDrawnAndDescribedInTheInfoBox()
		{
			program.Run(() =>
			{
				Assert.Equal("PhylloTree", program.Window.Text);
				Assert.Contains("Number of Nodes:  5101", program.Options.treeInfoBox.Text);
				Assert.Contains("Depth:  2", program.Options.treeInfoBox.Text);

				PhylloTree tree = program.Generator.Tree;
				Point3d[] positions = program.Generator.getEdgeVertexList();
				Assert.Equal(5101, positions.Length);
				foreach (PhylloNode node in tree.getNodesInLevelOrder(false))
					Assert.Equal(0.0, node.Center.Distance(positions[node.ID]));
				Assert.Equal(5101, positions.Select(p => p.ToString()).Distinct().Count());

				// The nodes in the Heated Object colours.
				int[] scale = HeatedObject.rgb.Select(ProgramFixture.Rgb).ToArray();
				Assert.True(program.Picture().Keys.Count(colour => scale.Contains(colour) && colour != 0xFFFFFF) > 10);
			});
		}
	}
}
