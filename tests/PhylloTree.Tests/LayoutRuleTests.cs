/*
 * Checks where TreeGenerator places the demo tree's nodes in each node-extend mode (0 below
 * parent, 1 extend parent, 2 curved, 3 planar), and how auto spacing and AdditionalSpacing set
 * each group's C. It calls TreeGenerator directly, without a window. Every test builds through
 * Layout and then changes options, so the assertions rely on each setter laying the tree out
 * again.
 */
using System;
using Xunit;

namespace PhylloTree.Tests
{
	/// <summary>
	/// The rules TreeGenerator lays the tree out by, for each node extend, with and without auto
	/// spacing. The demo trees here have level0 children of the root and level1 children each.
	/// </summary>
	public class LayoutRuleTests
	{
		private const int Precision = 9;

		/// <summary>
		/// A third level count of 0 keeps the tree to the root and two levels below it; AutoSpacing
		/// and NodeExtend are set after createDemoTree, so they act on a tree that already exists.
		/// </summary>
		private static TreeGenerator Layout(int extend, bool autoSpacing, int level0, int level1)
		{
			TreeGenerator generator = new TreeGenerator();
			generator.nodesPerLevel = new int[] { level0, level1, 0 };
			generator.createDemoTree();
			generator.AutoSpacing = autoSpacing;
			generator.NodeExtend = extend;
			return generator;
		}

		private static void AssertAt(double x, double y, double z, Point3d p)
		{
			Assert.Equal(x, p.X, Precision);
			Assert.Equal(y, p.Y, Precision);
			Assert.Equal(z, p.Z, Precision);
		}

		/// <summary>
		/// The root has no parent, so only nodes below it can be passed.
		/// </summary>
		private static Vector3d Direction(PhylloNode node)
		{
			Vector3d direction = new Vector3d(node.Center - node.getParent().Center);
			direction.Normalize();
			return direction;
		}

		[Fact]
		public void SiblingNSitsCTimesRootNFromChildZeroAtNTimesTheAngle()
		{
			TreeGenerator generator = Layout(0, false, 6, 0);
			generator.Angle = 100;
			generator.setFirstC(2f);

			PhylloNode root = generator.Tree.Root;
			// Child 0 sits on the axis at height 3, the default level distance these tests expect.
			AssertAt(0, 0, 3, root.getChildAt(0).Center);
			for (int n = 1; n < 6; n++)
			{
				double angle = MathUtils.DegreeToRadian(n * 100.0);
				// Sibling n lies at radius C·√n and angle n·Angle: n = 1 gives radius 2 at 100°,
				// and n = 4 gives radius 4 at 400°, which is 40°.
				AssertAt(2 * Math.Sqrt(n) * Math.Cos(angle), 2 * Math.Sqrt(n) * Math.Sin(angle), 3, root.getChildAt(n).Center);
			}
		}

		[Fact]
		public void BelowParentAndExtendParentStackTheLevelsALevelDistanceApart()
		{
			TreeGenerator below = Layout(0, false, 3, 4);
			below.LevelDistance = 5;
			TreeGenerator extend = Layout(1, false, 3, 4);
			for (int i = 0; i < 3; i++)
			{
				Point3d parent = below.Tree.Root.getChildAt(i).Center;
				// With LevelDistance 5, children sit at z 5 and grandchildren at z 10, with child
				// 0 straight above its parent.
				Assert.Equal(5, parent.Z, Precision);
				AssertAt(parent.X, parent.Y, 10, below.Tree.Root.getChildAt(i).getChildAt(0).Center);
				Assert.Equal(10, below.Tree.Root.getChildAt(i).getChildAt(3).Center.Z, Precision);

				// Child 0 extends the line from the root through its parent to the next level.
				parent = extend.Tree.Root.getChildAt(i).Center;
				// The root is at the origin, so a parent at (x, y, 3) puts child 0 at (2x, 2y, 6).
				AssertAt(2 * parent.X, 2 * parent.Y, 6, extend.Tree.Root.getChildAt(i).getChildAt(0).Center);
			}
		}

		[Fact]
		public void CurvedPutsEveryNodeALevelDistanceFromItsParent()
		{
			foreach (bool autoSpacing in new bool[] { false, true })
			{
				TreeGenerator generator = Layout(2, autoSpacing, 3, 4);
				foreach (PhylloNode node in generator.Tree.getNodesInLevelOrder(false))
				{
					if (node.getParent() != null)
						Assert.Equal(3, node.Center.Distance(node.getParent().Center), Precision);
				}
			}
		}

		[Fact]
		public void PlanarPutsEachGroupAcrossItsParentsDirectionAroundChildZero()
		{
			TreeGenerator generator = Layout(3, false, 3, 4);
			for (int i = 0; i < 3; i++)
			{
				PhylloNode parent = generator.Tree.Root.getChildAt(i);
				Assert.Equal(3, parent.Center.Z, Precision);
				Vector3d direction = Direction(parent);
				PhylloNode first = parent.getChildAt(0);
				// Child 0 sits one level distance along the root-to-parent direction; the others
				// lie at right angles to that direction, √n from child 0 with the default C of 1.
				Assert.Equal(0, first.Center.Distance(parent.Center + 3 * direction), Precision);
				for (int n = 1; n < 4; n++)
				{
					Vector3d offset = new Vector3d(parent.getChildAt(n).Center - first.Center);
					Assert.Equal(0, offset.Dot(direction), Precision);
					Assert.Equal(Math.Sqrt(n), offset.Length(), Precision);
				}
			}
		}

		[Fact]
		public void AutoSpacingOnAPlaneSizesEachGroupToHalfTheNearestCousinDistance()
		{
			TreeGenerator generator = Layout(0, true, 3, 4);
			generator.AdditionalSpacing = 0.25f;
			PhylloNode root = generator.Tree.Root;
			for (int i = 0; i < 3; i++)
			{
				double nearest = double.MaxValue;
				for (int j = 0; j < 3; j++)
				{
					if (j != i)
						nearest = Math.Min(nearest, root.getChildAt(i).Center.Distance(root.getChildAt(j).Center));
				}
				for (int n = 0; n < 4; n++)
					Assert.Equal((nearest / 2 - 0.25) / Math.Sqrt(4), root.getChildAt(i).getChildAt(n).C, 6);
			}

			// Without auto spacing each level takes its own C again.
			generator.AutoSpacing = false;
			// With auto spacing off, C falls back to 1; setIndividualC(2, …) reaches the root's
			// grandchildren, so sibling 3 lies 1.5·√3 from sibling 0.
			Assert.Equal(1, root.getChildAt(1).getChildAt(2).C);
			generator.setIndividualC(2, 1.5f);
			PhylloNode parent = root.getChildAt(1);
			Assert.Equal(1.5, parent.getChildAt(2).C);
			Assert.Equal(1.5 * Math.Sqrt(3), parent.getChildAt(3).Center.Distance(parent.getChildAt(0).Center), 6);
		}

		[Fact]
		public void AutoSpacingCurvedTakesTheSmallestAngleBetweenParentDirections()
		{
			TreeGenerator generator = Layout(2, true, 3, 4);
			generator.AdditionalSpacing = 0.1f;
			PhylloNode root = generator.Tree.Root;
			for (int i = 0; i < 3; i++)
			{
				double smallest = double.MaxValue;
				for (int j = 0; j < 3; j++)
				{
					if (j != i)
						smallest = Math.Min(smallest, Math.Acos(Direction(root.getChildAt(i)).Dot(Direction(root.getChildAt(j)))));
				}
				// In curved mode C is an angle in radians: the smallest angle to another parent's
				// direction, less the 0.1 spacing.
				Assert.Equal(smallest - 0.1, root.getChildAt(i).getChildAt(3).C, 6);
			}
		}

		[Fact]
		public void AutoSpacingPlanarWithoutCousinsTakesTheRootOfTheChildCount()
		{
			TreeGenerator generator = Layout(3, true, 1, 4);
			// With no cousins, C comes from √4 = 2 for the four children: (2 − 0) / 2 = 1, and
			// with a spacing of 0.5 it becomes (2 − 0.5) / 2 = 0.75.
			Assert.Equal(1, generator.Tree.Root.getChildAt(0).getChildAt(2).C, Precision);
			generator.AdditionalSpacing = 0.5f;
			Assert.Equal((2 - 0.5) / 2, generator.Tree.Root.getChildAt(0).getChildAt(2).C, Precision);
		}
	}
}
