using Xunit;

namespace PhylloTree.Tests
{
	public class StartTests
	{
		[Fact]
		public void TheRendererBuildsAndLaysOutTheDemoTree()
		{
			TreeGenerator generator = new TreeRenderer().getTreeGenerator();
			PhylloTree tree = generator.Tree;

			Assert.Equal(5101, tree.getTotalNodes(false));
			Assert.Equal(2, tree.Depth);
			Point3d[] positions = generator.getEdgeVertexList();
			Assert.Equal(5101, positions.Length);
			foreach (PhylloNode node in tree.getNodesInLevelOrder(false))
			{
				Assert.Equal(0.0, node.Center.Distance(positions[node.ID]));
				Assert.False(double.IsNaN(node.Center.X + node.Center.Y + node.Center.Z));
			}
			Assert.NotEqual(positions[1].X, positions[2].X);
		}
	}
}
