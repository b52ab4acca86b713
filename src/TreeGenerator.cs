using System;
using System.Collections;

namespace PhylloTree
{
	public class TreeGenerator
	{
		public enum Node_Extend
		{
			NODE_BELOW_PARENT,
			NODE_EXTEND_PARENT,
			NODE_EXTEND_PARENT_SAME_DISTANCE,
			NODE_EXTEND_PARENT_SAME_PLANE
		}
		//PhylloTree
		private PhylloTree tree;
		/// <summary>
		/// Holds node-index pairs, child first and then parent, two entries for each edge.
		/// </summary>
		private int[] edgeList;
		/// <summary>
		/// Indexed by node ID, so IDs must run from 0 to node count minus 1.
		/// </summary>
		private Point3d[] edgeVertexList;
		/// <summary>
		/// Holds one default c value per tree level, sized Depth+1 whenever Tree is set.
		/// </summary>
		private float[] individualCs;

		#region AdditionalFeatures
		//duration
		public double duration;
		public ArrayList vertexDebugList;
		#endregion
		
		/// <summary>
		/// Divergence angle in degrees between successive children in the spiral.
		/// </summary>
		private double phyl_angle = 137.5;
		private double levelDistance = 3.0;
		private bool isAutoSpacing = true;
		//stuff
		private int tempcounter = 0;
		private float firstC = 1f;
		/// <summary>
		/// Matches Node_Extend by position: 0 below parent, 1 extend parent, 2 same distance
		/// (curved), 3 same plane.
		/// </summary>
		private int nodetranslation = (int)Node_Extend.NODE_EXTEND_PARENT_SAME_DISTANCE;//third option default
		private Point3d layouttemp = new Point3d();
		//all about debugging
		private bool DEBUG  = false;
		private float correctionFactor = 0;
		/// <summary>
		/// Child counts per level for createDemoTree; with 100 and 50 it builds 1 + 100 + 5000
		/// nodes.
		/// </summary>
		public int[] nodesPerLevel = new int[3] {100, 50, 0};

		//constructors
		public TreeGenerator()
		{
		}

		/// <summary>
		/// public event Changed through changing values of the PhylloTree Generator
		/// </summary>
		public event ChangedEventHandler Changed;
		/// <summary>
		/// the method calls OnChanged with EventArgs.Empty
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChanged(EventArgs e)
		{
			// if the Changed event is not null then call its representative methods
			if(this.Changed != null)
				this.Changed(this, e);
		}
		
		/// <summary>
		/// has getter and setter for getting/ setting the level distance to the specified value 
		/// </summary>
		public double LevelDistance
		{
			get
			{
				return levelDistance;
			}
			set
			{
				levelDistance = value;
				// Any setter that calls this recomputes the whole layout and raises Changed, so
				// each change costs a full pass.
				calculateLayoutVariables();
			} 
		}

		
		/// <summary>
		/// has getter and setter for getting/ setting whether nodes should be auto-spaced
		/// or not
		/// </summary>
		public bool AutoSpacing
		{
			get
			{
				return isAutoSpacing;
			}
			set
			{
				if (value != isAutoSpacing)
				{
					isAutoSpacing = value;
					if (!isAutoSpacing)
						resetCValues();
					// Switching spacing off first restores per-level c values, so that values
					// written by autospacing do not persist.
					calculateLayoutVariables();

				}
			}
		}

		/// <summary>
		/// getter and setter for getting/ setting the the Node_Extend types for generating the layout
		/// </summary>
		public int NodeExtend
		{
			get
			{
				return nodetranslation;
			}
			set
			{
				if (value != nodetranslation)
				{
					nodetranslation = value;
					calculateLayoutVariables();
				}
			}
		}
		
		public float AdditionalSpacing
		{
			get
			{
				return correctionFactor;
			}
			set
			{
				correctionFactor = value;
				calculateLayoutVariables();
			}
		}

		public PhylloTree Tree
		{
			get
			{
				return tree;
			}
			set
			{
				tree = value;
				// Setting Tree resets every per-level c to 1 before the layout runs.
				individualCs = new float[tree.Depth+1];
				for (int i=0; i<=tree.Depth;i++)
				{
					individualCs[i] = 1f;
				}
				calculateLayoutVariables();
			}

		}

		public double Angle
		{
			get
			{
				return phyl_angle;
			}
			set
			{
				phyl_angle = value;
				calculateLayoutVariables();
			}
		}

		/// <summary>
		/// resets the c values to the default values
		/// </summary>
		private void  resetCValues()
		{
			resetC(tree.Root);
		}

		/// <summary>
		/// rests the c values for the specified node
		/// </summary>
		/// <param name="n">node reference</param>
		private void resetC(PhylloNode n)
		{
			// Throws if n.Level exceeds the Depth used when Tree was assigned.
			n.C = individualCs[n.Level];
			//the node has children, so reset their values
			if (n.getChildCount()>0)
			{
				for (int i = 0; i<n.getChildCount(); i++)
				{
					this.resetC(n.getChildAt(i));
				}
			}
		}

		private void setupEdgeList()
		{
			Console.WriteLine("Calculating edge list ... ");
			// A tree of N nodes has N-1 edges, each taking two slots.
			int edgeCount = (tree.getTotalNodes(false) -1);
			edgeList = new int[edgeCount*2];
			edgeVertexList = new Point3d[tree.getTotalNodes(false)];
			// Resets the write cursor, so edgeListPass must then run exactly once per node.
			tempcounter = 0; 
		}

		private void edgeListPass(PhylloNode node)
		{
			// Overwrites the node's slot on every pass, so the last computed Center is the one
			// kept.
			edgeVertexList[node.ID] = node.Center;
			if (node.getParent() != null)
			{
				// The root has no parent and therefore adds no edge.
				this.edgeList[tempcounter] = node.ID;
				tempcounter++;
				this.edgeList[tempcounter] = node.getParent().ID;//for gradient shading
				tempcounter++;
			}
		}

		private bool isRegularLayout()
		{
			// Values 0 and 1 both keep children on a flat plane, so they share the regular layout.
			if (this.NodeExtend == (int)Node_Extend.NODE_BELOW_PARENT || this.NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT)
				return true;
			else 
				return false;
		}
		public void setIndividualC(int level, float c)
		{
			// Level must lie in 0..Depth or this throws; the new value then reaches every node of
			// that level.
			individualCs[level] = c;
			resetCValues();
			calculateLayoutVariables();
		}

		public Point3d[] getEdgeVertexList()
		{
			return this.edgeVertexList;
		}

		public int[] getEdgeIndexList()
		{
			return this.edgeList;
		}

		public void setFirstC(float c)
		{
			firstC = c;
			PhylloNode parent = tree.Root;
			int amount =  parent.getChildCount();
			// Only the root's direct children get the value; deeper levels keep their own c.
			for(int i = 0;i < amount;i++)    
				parent.getChildAt(i).C = c; //c's are preset from tree manager we start with 1
			// With autospacing on, the recomputation overwrites these c values again.
			calculateLayoutVariables();
		}

		//moving on
		public PhylloTree createDemoTree()
		{
			int id = 0;
			
			
			PhylloNode root = new PhylloNode(id++);
			//=====================================
			for(int i=0; i<nodesPerLevel[0];i++)
			{
				root.addChild(new PhylloNode(id++));
			}
			//=====================================
			for(int i=0; i<nodesPerLevel[0];i++)
			{
				for(int j=0;j<nodesPerLevel[1];j++)
						(root.getChildAt(i)).addChild(new PhylloNode(id++));
			}
			//=====================================
			for(int i=0; i<nodesPerLevel[0];i++)
			{
				for(int j=0;j<nodesPerLevel[1];j++)
				{
					for(int k=0; k<nodesPerLevel[2]; k++)
						(root.getChildAt(i)).getChildAt(j).addChild(new PhylloNode(id++));
				}
			}

			// Going through the property sizes individualCs and runs the layout.
			Tree = new PhylloTree(root);
			return tree;
		}

		private Point2d phylloLayout2DPolar( double c, int n )
		{
			// Radius grows with the square root of the index, which keeps seed density even: c=1
			// and n=4 give r=2 at angle 550 degrees.
			double r = c*Math.Sqrt( n );
			double f = n*this.phyl_angle;
			double fRadians = MathUtils.DegreeToRadian(f);

			// Returns polar values packed as X = radius, Y = angle in radians, not a Cartesian
			// point.
			return new Point2d(r, fRadians );
		}

		
		private Point2d phylloLayout2DCartesian( double c, int n )
		{
			Point2d polar = phylloLayout2DPolar(c, n);
			double r = polar.X;
			double angle = polar.Y;
			double x  = r*Math.Cos( angle );
			double y = r*Math.Sin( angle );
			return new Point2d(x, y);
		}

		private void calculateLayoutVariables()
		{
			Console.WriteLine( "Calculating Layout ...");
			HiPerfTimer timer = new HiPerfTimer();
			
			// Without a tree the timer still stops, and Changed still fires, with no layout done.
			if(this.tree != null) 
			{
				#region AdditionalFeatures
				if(this.DEBUG)
					vertexDebugList = new System.Collections.ArrayList();			
				#endregion

				timer.Start();
				PhylloNode root = tree.Root;
				setupEdgeList();
				//regular layout
				if(isAutoSpacing)
				{
					autoSpaceNodes();
				}
					//no auto spacing
				else 
				{
					Console.WriteLine( "Calculate regular layout positions ... ");
					if(!isRegularLayout())
					{	if(this.NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT_SAME_PLANE)
					{
						calculateLayoutExtendParentSamePlane(root, 0);
					}
					else if(this.NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT_SAME_DISTANCE)
					{
						calculateCurvedLayoutVariables(root, 0);
					}
					}
					else 
					{
						setRegularLayoutVariables(root,0);
					}
				}
			}
			timer.Stop();
			duration = timer.Duration;
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The following algorithm recursively generates the phyllotactic layout.
		/// Please note that it does not take layout as such into account, it is only 
		/// responsible for "spatial distribution"
		/// </summary>
		/// <param name="node"> The node to layout </param>
		/// <param name="n"> The n for the A single d depends parameter (Usually the index) </param>
		private void  setRegularLayoutVariables(PhylloNode node, int  n)
		{
			// Parents are placed before children because child positions read parent.Center.
			doRegularLayout(node, n);
			for (int i = 0; i <node.getChildCount(); i++)
			{
				// Each child's index among its siblings serves as its spiral index n.
				setRegularLayoutVariables(node.getChildAt(i), i);
			}
		}
        /// <summary>
        /// implements simple phyllotactic layout
        /// </summary>
        /// <param name="node">node that should be layouted</param>
        /// <param name="n">n value</param>
		private void doRegularLayout(PhylloNode node, int  n)
		{
			PhylloNode parent = node.getParent();
			//root node is not layout and lies 0,0,0
			if (parent == null)
			{
				node.Center = new Point3d(0 ,0 , 0);
			}
				//other nodes, non root
			else
			{
				Point3d translation; 

				//first node is either top of layout 
				//or extended a given c value into the previous node
				if (n == 0 )
				{
					// Child 0 sits at n=0 (radius 0) and becomes the anchor the other siblings
					// spiral around.
					translation = getNodeTranslation(node);
					node.Center = new Point3d(translation);
				}
					//other nodes can be added normally
				else 
				{
					Point2d coordinates = phylloLayout2DCartesian(node.C,n);
					// Child 0 must already be placed, which holds because children are visited in
					// order.
					translation = (parent.getChildAt(0)).Center;
					// Siblings keep child 0's Z, so each group lies flat in a plane parallel to
					// XY.
					node.Center = new Point3d(translation.X+ coordinates.X, translation.Y + coordinates.Y, translation.Z);
				}
			}
			//no matter what happened, add to edge list
			edgeListPass(node);
		}

		/// <summary>
		/// returns the translation vector for the nodes with different node_extend types.
		/// NODE_BELOW_PARENT
        /// NODE_EXTEND_PARENT
        /// NODE_EXTEND_PARENT_SAME_PLANE
		/// </summary>
		/// <param name="node">the node to be layouted</param>
		/// <returns></returns>
		private Point3d getNodeTranslation(PhylloNode node)
		{
			PhylloNode parent = node.getParent();
			//root node is not layout and lies 0,0,0
			if (parent == null)  
				return new Point3d();
			else 
			{
				//translation
				Point3d translation;
				//node below parent option
				if (this.nodetranslation == (int)Node_Extend.NODE_BELOW_PARENT)
				{
					translation = new Point3d(parent.Center);
					// Level distance is added along +Z, so each level stacks one LevelDistance
					// deeper.
					translation.Z += this.LevelDistance;
					return translation;
				}
					//extend parent node by the c-value default option
				else if (this.nodetranslation == (int)Node_Extend.NODE_EXTEND_PARENT)
				{
					//move just for the first level
					if (node.Level == 1)
					{
						translation = new Point3d(parent.Center);
						translation.Z += this.LevelDistance;
						return translation;
					}
						//for further levels move regarding directional vector
					else
					{
						// This is the grandparent of node; since Level is greater than 1 here, it
						// is never null.
						PhylloNode greatGrandParent = parent.getParent();
						Vector3d dir = new Vector3d(parent.Center-greatGrandParent.Center);
						dir.Normalize();
						double directionalZ = dir.Z;
						// Picks lambda so the point on the parent's direction line lands at Z =
						// Level*LevelDistance. Example: parent Z 3, distance 3, level 2, dir.Z 0.5
						// gives lambda 6.
						double translationZ = node.Level*this.LevelDistance - parent.Center.Z;
						// Divides by zero when the parent direction has no Z component.
						double lambda = translationZ/directionalZ;
						Point3d result = new Point3d(parent.Center);
						Point3d p = result + lambda * dir;
						
						return p;
					}

				}
				else //return zero vector
					return new Point3d();
			}
		}

		/// <summary>
		/// is a local method of calculateLayoutVariables
		/// it calls calulacteLayoutVariables recursively for all levels
		/// </summary>
		/// <param name="node">node that should be layout</param>
		/// <param name="n">n</param>
		private void calculateLayoutExtendParentSamePlane(PhylloNode node, int n)
		{
			calculatePositionOnSubtreePlane(node, n);
			for (int i = 0; i <node.getChildCount(); i++)
			{
				calculateLayoutExtendParentSamePlane(node.getChildAt(i), i);
			}
		}
		/// <summary>
		/// calculates the position of the node n on this nodes subtree plane
		/// NODE_EXTEND_PARENT_SAME_PLANE
		/// </summary>
		/// <param name="node">the node to be layout</param>
		/// <param name="n">n</param>
		private void calculatePositionOnSubtreePlane(PhylloNode node, int n)
		{	
			node.Center =  getPerpedicularPlaneNodePosition(node, n);
			edgeListPass(node);
		}

		/// <summary>
		/// is used for NODE_EXTEND_PARENT_SAME_PLANE implementation
		/// returns new position the node has to move
		/// </summary>
		private Point3d getPerpedicularPlaneNodePosition(PhylloNode node, int n)
		{
			Point2d p2d = phylloLayout2DCartesian(node.C,n) ;

			PhylloNode parent = node.getParent();
			if (parent == null)
				return new Point3d();
			PhylloNode grandParent = parent.getParent();

			if (grandParent == null)
			{
				// Level-1 nodes lie on a flat spiral at height LevelDistance; they need no
				// transform.
				return new Point3d(p2d.X, p2d.Y, this.LevelDistance);
			}
			if(n == 0)
			{
				// Child 0 moves one LevelDistance further along the grandparent-to-parent
				// direction.
				Vector3d dir = new Vector3d(parent.Center-grandParent.Center);
				dir.Normalize();
				Point3d levelPoint = 
					new Point3d(parent.Center.X+LevelDistance*dir.X,
					parent.Center.Y+LevelDistance*dir.Y,
					parent.Center.Z+LevelDistance*dir.Z);
				//store the transform
				node.TransformationMatrix = getCoordinateSystemTransform(dir, levelPoint);
				return levelPoint;
			}
			else
			{
				Vector4d homP = new Vector4d(p2d.X, p2d.Y, 0, 1);
				// The 2D spiral point, with z=0, is mapped into the plane perpendicular to the
				// parent direction and centred on child 0.
				Vector4d newP = Matrix4d.Mult(((PhylloNode)parent.getChildren()[0]).TransformationMatrix, homP);
				return new Point3d(newP.X, newP.Y, newP.Z);
			}
		}

        /// <summary>
        /// recusively layouts nodes for NODE_EXTEND_PARENT_SAME_DISTANCE
        /// </summary>
        /// <param name="node">the node to be layout</param>
        /// <param name="n">n</param>
		private void calculateCurvedLayoutVariables(PhylloNode node, int n)
		{
			calculateCurvedNodePosition(node, n);
			for (int i = 0; i <node.getChildCount(); i++)
			{
				calculateCurvedLayoutVariables(node.getChildAt(i), i);
			}
		}

		private void calculateCurvedNodePosition(PhylloNode node, int n)
		{
			node.Center = getCurvedNodePosition(node, n);
			edgeListPass(node);
		}

		private double getMaxRadius(PhylloNode n)
		{
			// Uses the node's sibling count, so node must not be the root.
			int childCount = n.getParent().getChildCount();
			if (childCount == 1)
			{
				// An only child returns LevelDistance rather than c*sqrt(0), which would cause a
				// division by zero.
				return  this.LevelDistance;
			}
				//all other levels
			else return n.C * Math.Sqrt(childCount-1); 			
		}

		private Point3d getCurvedNodePosition(PhylloNode node, int n)
		{
			Point2d p2d = phylloLayout2DPolar(node.C,n) ;
			double r = p2d.X;
			PhylloNode parent = node.getParent();
			if (parent == null)
				return new Point3d(0,0,0);
			double maxRadius = getMaxRadius(node);
			double cValue = node.C;
			// The r term already holds a factor of c, so scale is c*c*sqrt(n)/maxRadius; the last
			// sibling gets scale equal to c.
			double scale = cValue*r/maxRadius; //the angle relative to maxTheta
			// Scale is subtracted from 90 degrees of elevation, so n=0 sits at the pole and later
			// siblings tilt down the sphere.
			double zComp = MathUtils.DegreeToRadian(90d) - scale;
			double orientation = p2d.Y;
			double x = this.LevelDistance * Math.Cos(orientation) * Math.Cos(zComp);
			double y = this.LevelDistance * Math.Sin(orientation) * Math.Cos(zComp);
			// Every sibling lies LevelDistance from the local origin, which gives a spherical cap.
			double z = this.LevelDistance * Math.Sin(zComp);
			PhylloNode grandParent = parent.getParent();
			if (grandParent == null)  //not within coordinate range
				return new Point3d(x,y,z);
			if(n == 0)
			{
				Vector3d dir = new Vector3d(parent.Center-grandParent.Center);
				dir.Normalize();
				Point3d levelPoint = 
					new Point3d(parent.Center.X+LevelDistance*dir.X,
					parent.Center.Y+LevelDistance*dir.Y,
					parent.Center.Z+LevelDistance*dir.Z);
				// Unlike the plane layout, the frame origin is the parent centre, so siblings lie
				// on a sphere around the parent.
				node.TransformationMatrix = getCoordinateSystemTransform(dir, parent.Center);
				// The caller never maps child 0's point through the frame; it lies on the frame's
				// local z axis at distance LevelDistance.
				return levelPoint;
			}
			else
			{	
				Vector4d homP = new Vector4d(x, y, z, 1);
				Vector4d newP = Matrix4d.Mult(((PhylloNode)parent.getChildren()[0]).TransformationMatrix, homP);
				Point3d result = new Point3d(newP.X, newP.Y, newP.Z);
				return result;
			}
		}

		private void autoSpaceNodes()
		{
			Console.WriteLine( "Adjusting nodes to autospace ...");
			//first: half node on level distance
			//second: with c adjustment to parent
			if(NodeExtend == (int)Node_Extend.NODE_BELOW_PARENT || NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT)
				autoSpaceOnPlane();
				//perpendicular planes
			else if(NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT_SAME_PLANE)
				autoSpacePerpendicularPlanes();
				//perpendicular planes but curved
			else if(NodeExtend == (int)Node_Extend.NODE_EXTEND_PARENT_SAME_DISTANCE)
			{
				autoSpacePerpendicularPlanesCurved();
			}
		}

		private void autoSpaceOnPlane()
		{
			// Level order guarantees that parents, and grandparent-level positions, are settled
			// before their children's c is chosen.
			ArrayList allNodes = tree.getNodesInLevelOrder(false);
			int nodeLevelOrder = 0;
			PhylloNode tempCheck = null;
			//adjust c-factor
			for (int nodeCounter = 0; nodeCounter < allNodes.Count; nodeCounter++)
			{
				PhylloNode current = (PhylloNode) allNodes[nodeCounter];
				int curLevel = current.Level;
				PhylloNode parent = current.getParent();
				if (curLevel > 1)
				{
					PhylloNode grandparent =  parent.getParent();
					//case last node in nodelevelorder
					if (parent.getChildAt(0).Equals(current))
					{
						//calculate radius
						ArrayList neighbours = grandparent.getChildren();
						ArrayList neighbourNodes = new ArrayList();
						//first level nodes mustnt be added to the array
						for (int i = 0; i<neighbours.Count; i++)
						{									
							PhylloNode current1 = (PhylloNode) neighbours[i];
							if (current1.getChildCount() >0)
							{
								PhylloNode curChild = current1.getChildAt(0);
								//adjust depending on node extend solution
								curChild.Center = getNodeTranslation(curChild);							
								if (!curChild.Equals(current))
									neighbourNodes.Add(curChild);
							}
						}

						double minDist = 0;
						if(neighbourNodes.Count > 0)
						{
							PhylloNode min = (PhylloNode)neighbourNodes[0];
							minDist = current.Center.Distance(min.Center);				
							for (int j = 1; j<neighbourNodes.Count; j++)
							{
								min = (PhylloNode)neighbourNodes[j];
								double dist = current.Center.Distance(min.Center);
								if (minDist > dist)
									minDist = dist;
							}
						}
							//first nodes calculation
							else
							{
								// Without cousins the radius falls back to sqrt(childCount),
								// giving c close to 1 before the correction.
								minDist = 2d*Math.Sqrt(parent.getChildCount());
							}

						// Half of the nearest cousin distance is taken as the group radius, so
						// neighbouring groups just touch.
						double radius = minDist/2d - this.correctionFactor;
						// The outermost spiral radius is c*sqrt(count); for example radius 6 with
						// 9 children gives c=2.
						double cVal = radius/Math.Sqrt(parent.getChildCount());
				
						for(int i = 0;i < parent.getChildCount();i++)
						{
							parent.getChildAt(i).C = cVal; // the correction factor decreases the radius after calculation
						}
					}				
				}
				//count node-levelorder for regular layout
				if (current.getParent() == null)
					nodeLevelOrder = 0;
				else
				{
					if (tempCheck == parent)
						nodeLevelOrder++;
					else
					{
						nodeLevelOrder = 0;
						tempCheck = parent;
					}
				}
				doRegularLayout(current, nodeLevelOrder);
			}
		}

		private double distanceCalculation(Plane currentNodePlane, Point3d currentNodePlaneCenter, Point3d cousinNodePlaneCenter, PhylloNode grandparent)
		{
			double distance =0;
			// Midpoint between the two group centres, joined by a line to the grandparent, marks
			// where the groups meet.
			Point3d center = 0.5 * (currentNodePlaneCenter + cousinNodePlaneCenter);
			Vector3d z = new Vector3d(grandparent.Center - center);
			StraightLine3d debugLine = new StraightLine3d( center, z);
			Point3d nodeCenter = new Point3d();
			int anzahl = currentNodePlane.intersect(debugLine, ref nodeCenter);

			// Only return value 2 counts as a valid intersection; otherwise the distance stays 0.
			if (anzahl==2)
			{
				distance = nodeCenter.Distance(currentNodePlaneCenter);
			}
			#region AdditionalFeatures
			if(this.DEBUG)
			{
				this.vertexDebugList.Add(currentNodePlaneCenter);
				this.vertexDebugList.Add(cousinNodePlaneCenter);
				this.vertexDebugList.Add(center);
				this.vertexDebugList.Add(grandparent.Center);
			}
			#endregion

			return distance;
		}

		private void autoSpacePerpendicularPlanes()
		{
			ArrayList allNodes = tree.getNodesInLevelOrder(false);
			int nodeLevelOrder = 0;
			PhylloNode tempCheck = null;
			//adjust c-factor
			for (int nodeCounter = 0; nodeCounter < allNodes.Count; nodeCounter++)
			{
				PhylloNode current = (PhylloNode) allNodes[nodeCounter];
				int curLevel = current.Level;
				PhylloNode parent = current.getParent();
				if (curLevel > 1)
				{
					PhylloNode grandparent =  parent.getParent();
					//case last node in nodelevelorder
					if (parent.getChildAt(0).Equals(current))
					{
						//calculate radius
						ArrayList neighbours = grandparent.getChildren();
						ArrayList neighbourNodes = new ArrayList();
						//first level nodes mustnt be added to the array
						for (int i = 0; i<neighbours.Count; i++)
						{									
							PhylloNode current1 = (PhylloNode) neighbours[i];
							if (!current1.Equals(parent) && current1.getChildCount()>0)
							{
								PhylloNode curChild = current1.getChildAt(0);
								neighbourNodes.Add(curChild);
							}
						}

						double minDist = 0;
						Vector3d movingDirection = new Vector3d(parent.Center - grandparent.Center);
						movingDirection.Normalize();
						// Child 0 of the parent and of each cousin is placed first so that their
						// planes and frames exist for the measurement.
						current.Center = getPerpedicularPlaneNodePosition(current, 0);
						Plane currentNodePlane =  
							new Plane(movingDirection, current.Center);
						if(neighbourNodes.Count > 0)
						{
							PhylloNode min = (PhylloNode)neighbourNodes[0];
							min.Center = getPerpedicularPlaneNodePosition(min, 0);
																		  
							minDist = distanceCalculation(currentNodePlane, 
								current.Center, min.Center, grandparent);
				
							for (int j = 1; j<neighbourNodes.Count; j++)
							{
								min = (PhylloNode)neighbourNodes[j];
								min.Center = getPerpedicularPlaneNodePosition(min, 0);
								double d = distanceCalculation(currentNodePlane, current.Center, min.Center, grandparent);
								if (minDist > d)
									minDist = d;
							}
						}
						else
						{
							// With no cousins minDist is sqrt(count), which makes c=1 when the
							// correction is 0.
							minDist = Math.Sqrt(parent.getChildCount());
						}
						double endCCalculation = (minDist-this.correctionFactor);
						// Example: minDist 6, correction 0 and 9 children give c=2.
						double endC = endCCalculation/Math.Sqrt(parent.getChildCount());
						for(int i = 0;i < parent.getChildCount();i++)
						{
							parent.getChildAt(i).C = endC; //c changed on radius only
						}
					}				
				}
				//count node-levelorder for regular layout
				if (current.getParent() == null)
					nodeLevelOrder = 0;
				else
				{
					if (tempCheck == parent)
						nodeLevelOrder++;
					else
					{
						nodeLevelOrder = 0;
						tempCheck = parent;
					}
				}
				calculatePositionOnSubtreePlane(current, nodeLevelOrder);
			}
		}

		private double distanceCalculationCurved(Vector3d one, Vector3d two)
		{
			double dist = 0;
			one.Normalize();
			two.Normalize();
			double dot = one.Dot(two);
			// Yields the angle in radians between two parent directions; Acos is unclamped, so
			// rounding beyond plus or minus 1 gives NaN.
			dist = Math.Acos(dot);

			return dist;
		}

		private void autoSpacePerpendicularPlanesCurved()
		{
			ArrayList allNodes = tree.getNodesInLevelOrder(false);
			int nodeLevelOrder = 0;
			PhylloNode tempCheck = null;
			//adjust c-factor
			for (int nodeCounter = 0; nodeCounter < allNodes.Count; nodeCounter++)
			{
				PhylloNode current = (PhylloNode) allNodes[nodeCounter];
				int curLevel = current.Level;
				PhylloNode parent = current.getParent();
				if (curLevel > 1)
				{
					PhylloNode grandparent =  parent.getParent();
					//case last node in nodelevelorder
					if (parent.getChildAt(0).Equals(current))
					{
						//calculate radius
						ArrayList neighbours = grandparent.getChildren();
						ArrayList neighbourNodes = new ArrayList();
						//first level nodes mustnt be added to the array
						for (int i = 0; i<neighbours.Count; i++)
						{									
							PhylloNode current1 = (PhylloNode) neighbours[i];
							if (!current1.Equals(parent) && current1.getChildCount()>0)
							{
								PhylloNode curChild = current1.getChildAt(0);
								neighbourNodes.Add(curChild);
							}
						}

						double min = 0;
						current.Center = getCurvedNodePosition(current, 0);
						Vector3d movingDirection = new Vector3d(parent.Center - grandparent.Center);
						movingDirection.Normalize();
						if(neighbourNodes.Count > 0)
						{
							PhylloNode minNode = (PhylloNode)neighbourNodes[0];
							minNode.Center = getCurvedNodePosition(minNode, 0);
							Vector3d tempMovingDirection = new Vector3d(minNode.getParent().Center - grandparent.Center);
							tempMovingDirection.Normalize();
																		  
							min = distanceCalculationCurved(tempMovingDirection, movingDirection);
				
							for (int j = 1; j<neighbourNodes.Count; j++)
							{
								minNode = (PhylloNode)neighbourNodes[j];
								tempMovingDirection = new Vector3d(minNode.getParent().Center - grandparent.Center);
								tempMovingDirection.Normalize();
								double d = distanceCalculationCurved(tempMovingDirection, movingDirection);
								if (min > d)
									min = d;
							}
						}
						else
						{
							// With no cousins the angle defaults to 90 degrees, about 1.571
							// radians.
							min = MathUtils.DegreeToRadian(90);
						}
						// The correction is subtracted from an angle in radians, so here it acts
						// on a different scale than in the flat layouts.
						min-=this.correctionFactor;
						for(int i = 0;i < parent.getChildCount();i++)
						{
							// The angle in radians becomes c directly; in the curved layout c
							// scales the sphere tilt.
							parent.getChildAt(i).C = min; //c changed on radius only
						}
					}				
				}
				//count node-levelorder for regular layout
				if (current.getParent() == null)
					nodeLevelOrder = 0;
				else
				{
					if (tempCheck == parent)
						nodeLevelOrder++;
					else
					{
						nodeLevelOrder = 0;
						tempCheck = parent;
					}
				}
				calculateCurvedNodePosition(current, nodeLevelOrder);
				
			}
		}
		/// <summary>
		/// helper method for projecting translated coordinate systems
		/// </summary>
		/// <param name="direction"></param>
		/// <param name="position"></param>
		/// <returns></returns>
		private Matrix4d getCoordinateSystemTransform(Vector3d direction, Point3d position)
		{
			// A copy is normalised for the frame's z axis; direction itself gets scaled in place
			// below, which changes the caller's vector.
			Vector3d zAxis = new Vector3d(direction);
			
			//control normal
			zAxis.Normalize();
			
			Vector3d norm = new Vector3d(0d, 1d, 0d);
			
			//s is normal to t, illustrates parallel case
			if ( direction.ApproxEqual(norm) )
				norm = new Vector3d(1.0d, 0.0d, 0.0d);
			double s = direction.Dot(norm);
			
			direction.Multiply(s);
			Vector3d yAxis = new Vector3d();
			// Subtracts from the reference its projection onto direction, giving an axis
			// perpendicular to it; for an exact unit projection, direction must already be unit
			// length.
			yAxis.Sub(norm, direction);
			yAxis.Normalize();
			Vector3d xAxis = new Vector3d();
			
			xAxis.Cross(zAxis, yAxis);
			xAxis.Normalize();
			    
			// Columns are the local x, y and z axes, so local z maps onto the direction.
			Matrix4d R = new Matrix4d(xAxis.X, 
									yAxis.X, 
									zAxis.X, 0,
									xAxis.Y, 
									yAxis.Y, 
									zAxis.Y, 0,
									xAxis.Z, 
									yAxis.Z, 
									zAxis.Z, 0,
									      0d,
									      0d,
									      0d, 1);
			
			Matrix4d T = new Matrix4d(1d, 0d, 0d, position.X,
									  0d, 1d, 0d, position.Y,
									  0d, 0d, 1d, position.Z,
									  0d, 0d, 0d, 1d);
			
			// Rotation is applied first, then translation, so local points end up around position.
			return T*R;
		}
	}
}
