using System.IO;
using Xunit;

namespace PhylloTree.Tests
{
	/// <summary>
	/// Loading a TreeML file as MainWindow's "loadxml" does: XMLReader.parseURL, then the tree
	/// goes to the TreeGenerator when it is not null.
	/// </summary>
	public class LoadTests
	{
		private static PhylloTree Parse(string xml)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, xml);
			try
			{
				return new XMLReader().parseURL(path);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void BranchesAndLeavesBecomeNodesAndEmptyElementsCloseAtOnce()
		{
			TreeGenerator generator = new TreeGenerator();
			generator.Tree = Parse("<tree><branch><leaf/><leaf></leaf><branch><leaf/></branch></branch></tree>");

			Assert.Equal(5, generator.Tree.getTotalNodes(false));
			Assert.Equal(2, generator.Tree.Depth);
			Assert.Equal(3, generator.Tree.Root.getChildCount());
			Assert.Equal(1, generator.Tree.Root.getChildAt(2).getChildCount());
			Assert.Equal(5, generator.getEdgeVertexList().Length);
		}

		[Fact]
		public void AFileThatIsNotWellFormedGivesNoTree()
		{
			Assert.Null(Parse("<tree><branch><leaf></branch></tree>"));
		}
	}
}
