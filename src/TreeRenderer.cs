using System;
using System.Collections;
using Tao.OpenGl;

namespace PhylloTree
{
	/// <summary>
	/// Compiles the tree into three shared OpenGL display lists (nodes, edges, aux lines) and
	/// replays them in drawTree. The lists are rebuilt whenever a property that affects them
	/// changes.
	/// </summary>
	public class TreeRenderer
	{
		/// <summary>
		/// The tree generator.
		/// </summary>
		private TreeGenerator treeGenerator;
		
		private bool isDrawEdge = true;
		
		private bool isDrawAuxData = false;
		
		private ColorRGB edgeColor = new ColorRGB(0.8f,0.8f,0.8f);
		private float nodeSize = 0.04f;
		private float edgeWidth = 0.5f;
		/// <summary>
		/// Each TreeRenderer has its own list ids, generated when it is made, so a current GL
		/// context must already exist at that point.
		/// </summary>
		private int edgeListId = Gl.glGenLists(1);		
		private int nodeListId = Gl.glGenLists(1);
		private int auxListId = Gl.glGenLists(1);
		
		private int colorscale = (int)ColorScale.Scales.HEATEDOBJECT_SCALE;
		private int colourLeftBorder = 0;
		private int colourRightBorder = 255;
		private bool isLighting = false;
		/// <summary>
		/// 0.5773502 is 1/sqrt(3), so each cube corner lies at distance 1 from the origin.
		/// drawSphereQuad relies on this when it normalizes corner positions to get normals.
		/// </summary>
		private static double wz=0.5773502; // world unit == side length / 2		
		
		
		/// <summary>
		/// Each entry lists four indices into an 8-corner cube array (bit 2 = +X, bit 1 = +Y, bit 0
		/// = +Z). Face i pairs with cubeFaceNormals[i].
		/// </summary>
		private Vector4d[] cubeFaces =  {new Vector4d(0,1,3,2), 
				new Vector4d(5,4,6,7),
				new Vector4d(0,4,5,1),
				new Vector4d(6,2,3,7),
				new Vector4d(0,2,6,4),
				new Vector4d(3,1,5,7)} ;
		
		private Vector3d[] cubeFaceNormals = { 
				new Vector3d(-1,0,0),
				new Vector3d(1,0,0),
				new Vector3d(0,-1,0),
				new Vector3d(0,1,0),
				new Vector3d(0,0,-1),
				new Vector3d(0,0,1)} ;
		
		private Point3d[] cubePoints = {
				new Point3d(-wz,-wz,-wz),
				new Point3d(-wz,-wz, wz),
				new Point3d(-wz, wz,-wz),
				new Point3d(-wz, wz, wz),
				new Point3d( wz,-wz,-wz),
				new Point3d( wz,-wz, wz),
				new Point3d( wz, wz,-wz),
				new Point3d( wz, wz, wz)};
			
		
		/// <summary>
		/// These are the four vertices of a regular tetrahedron on the unit sphere. Each vertex is
		/// also used as its own normal.
		/// </summary>
		float[,] tet_r = { {1,0,0},{-1/3.0f,0.94280905f,0}, {-1/3.0f,-0.47140452f,0.8164966f}, {-1/3.0f,-0.47140452f,-0.8164966f}};
		/// <summary>
		/// Holds the level of the previous node drawn, so setColor can skip recomputing a colour
		/// while consecutive nodes share a level.
		/// </summary>
		private int oldLevel = -1;
		
		/// <summary>
		/// The nodeshape. Needs to be Cube = 0, Tetrahedron = 1 or Pseudosphere = 2.
		/// </summary>
		private int nodeshape = (int)Node_Shape.CUBE;
		public enum Node_Shape{CUBE,TETRAHEDRON,PSEUDOSPHERE}
		
		/// <summary>
		/// The colouring. Needs to be byLevel = 0, subtreeLevelbysubTreeLevel = 1 or inSubtree = 2.
		/// </summary>
		private int colouring = (int)Colouring_Type.IN_SUBTREE;
		
		public enum Colouring_Type{BY_LEVEL,BY_SUBTREE,IN_SUBTREE}
		
		public TreeRenderer ()
		{
			treeGenerator = new TreeGenerator();
			initColorScales();
			treeGenerator.Changed+=new ChangedEventHandler(LayoutChanged);
			// Colour scales are initialised before the tree is created, because the Changed event
			// may already rebuild the node list, which reads ColorScale.rgb.
			treeGenerator.createDemoTree();
		}
		
		
		public TreeRenderer(PhylloTree tree)
		{
			treeGenerator = new TreeGenerator();
			treeGenerator.Changed+=new ChangedEventHandler(LayoutChanged);
			treeGenerator.Tree = tree;
			// Here the tree is assigned before initColorScales runs, so a Changed event fired by
			// the setter colours with whatever scale ColorScale already holds.
			initColorScales();
		}		
			

		/// <summary>
		/// Gets or sets the tree.
		/// </summary>
		/// <value>
		/// The tree.
		/// </value>
		public PhylloTree Tree{
			set{
				treeGenerator.Tree = value;
			}
			get{
				return treeGenerator.Tree;
			}
		}
		/// <summary>
		/// Gets or sets the color of the edge.
		/// </summary>
		/// <value>
		/// The color of the edge.
		/// </value>
		public ColorRGB EdgeColor{
			set{
				edgeColor = value;
				if(treeGenerator.Tree != null)
					createEdgeList();
			}get{
				return edgeColor;
			}
		}
		/// <summary>
		/// Gets or sets the width of the edge.
		/// </summary>
		/// <value>
		/// The width of the edge.
		/// </value>
		public float EdgeWidth{
			set{
				edgeWidth = value;
				if(treeGenerator.Tree != null)
					createEdgeList();				
			}get{
				return edgeWidth;
			}
		}
		
		public bool IsLighting{
			set{
				isLighting = value;
				if(treeGenerator.Tree != null)
					createEdgeList();
			}get{
				return isLighting;
			}
		}
		
		public bool DrawEdges{
			get{
				return isDrawEdge;
			}set{
				if(isDrawEdge != value){
					// Only the flag changes; drawTree reads it on every frame, so no list needs
					// rebuilding.
					isDrawEdge = value;
				}
			}
		}
		
		
		public bool DrawAuxData{
			get{
				return isDrawAuxData;
			}set{
				if(isDrawAuxData != value)
					isDrawAuxData = value;
			}
		}
		public	int NodeShape{
			get{
				return nodeshape;
			}
			set{
				if(nodeshape != value){
					nodeshape = value;
					// Switching shape rebuilds every list, because the node list must be started
					// with a different primitive type (quads or triangles).
					updateTree(treeGenerator.Tree);
				}
			}
		}
		
		public int ColorMinValue{
			set{
				colourLeftBorder = value;
				if(treeGenerator.Tree != null)
					createNodeList(treeGenerator.Tree);
			}get{
				return colourLeftBorder;
			}
		}
		
		public int ColorMaxValue{
			set{
				colourRightBorder = value;
				if(treeGenerator.Tree != null)
					createNodeList(treeGenerator.Tree);
			}get{
				return colourRightBorder;
			}
		}
		
		public int ColouringType{
			set{
				colouring = value;
				if(treeGenerator.Tree != null)
					createNodeList(treeGenerator.Tree);
			}get{
				return colouring;
			}
		}
		
		public float NodeSize{
			set{
				nodeSize = value;
				if(treeGenerator.Tree != null)
					createNodeList(treeGenerator.Tree);
			}get{
				return nodeSize;
			}
		}
		
		public int Colorscale{
			set{
				colorscale = value;
				initColorScales();
				if(treeGenerator.Tree != null)
					createNodeList(treeGenerator.Tree);
			}get{
				return colorscale;
			}
		}
		/// <summary>
		/// Inits all color scales.
		/// </summary>
		private void initColorScales(){
			Console.WriteLine(colorscale);
			ColorScale.setColorScale(colorscale);
		}
		/// <summary>
		/// Gets the tree generator.
		/// </summary>
		/// <returns>
		/// The tree generator.
		/// </returns>
		public TreeGenerator getTreeGenerator(){
			return treeGenerator;
		}
		/// <summary>
		/// Layout changed.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// Event args.
		/// </param>
		private void LayoutChanged(object sender, EventArgs e){
			updateTree(treeGenerator.Tree);
		}
		
		/// <summary>
		/// Updates the tree.
		/// </summary>
		/// <param name="tree">The tree.</param>
		private void updateTree(PhylloTree tree){
			
			if(tree != null){
				
				createNodeList(tree);
				
				createEdgeList();
	
				// The aux list is recompiled only when debug vertices exist. Otherwise it keeps
				// whatever it held before.
				if(treeGenerator.vertexDebugList != null){
					Gl.glNewList(auxListId, Gl.GL_COMPILE);
					Gl.glBegin(Gl.GL_LINES);
					drawAuxData();				
					Gl.glEnd();
					Gl.glEndList();
				}
				
			}else{
				// With no tree, the node and edge lists are compiled empty so drawTree draws
				// nothing.
				Gl.glNewList(edgeListId, Gl.GL_COMPILE);
				Gl.glEndList();
				Gl.glNewList(nodeListId, Gl.GL_COMPILE);
				Gl.glEndList();
			}
		}
		
		/// <summary>
		/// Creates the node list.
		/// </summary>
		/// <param name="tree">The tree.</param>
		private void createNodeList(PhylloTree tree){
			//Create the new List
			Gl.glNewList(nodeListId, Gl.GL_COMPILE);
			
			Console.WriteLine("Creating node display list ... ");
			
			// The primitive type must match the vertex count each shape emits: 4 per face for
			// cubes and pseudosphere quads, 3 per triangle for tetrahedra.
			if(nodeshape == (int)Node_Shape.CUBE || nodeshape == (int) Node_Shape.PSEUDOSPHERE){
				Gl.glBegin(Gl.GL_QUADS);
				drawNode(tree.Root,0);
				Gl.glEnd(); // done collecting quads
			} else if (nodeshape == (int) Node_Shape.TETRAHEDRON){
				Gl.glBegin(Gl.GL_TRIANGLES);
				drawNode(tree.Root,0);
				Gl.glEnd(); // done collecting triangles
			}		

			Gl.glEndList();
		}
		
		/// <summary>
		/// Method for drawing the nodes
		/// </summary>
		/// <param name="node">The node to draw.</param>
		/// <param name="n">The position in the child list.</param>
		private void drawNode(PhylloNode node, int n)
		{
			Point3d center = node.Center;				
			
			// set colour by level
			setColor(node,n);
			
			// draw shape
			if(nodeshape == (int) Node_Shape.CUBE){
				drawCube(center,nodeSize);
			}else if(nodeshape == (int) Node_Shape.TETRAHEDRON){
				drawTetrahedron(center,nodeSize);
			} else if(nodeshape == (int) Node_Shape.PSEUDOSPHERE){
				drawPseudoSphere(center,nodeSize);
			}
			
			// call all childs
			for(int i = 0;i<node.getChildCount() ; i++){
				drawNode(node.getChildAt(i),i);
			}
		}
		
		/// <summary>
		/// Method for drawing the auxiliary data
		/// </summary>
		private void drawAuxData(){
			
			ArrayList aList = treeGenerator.vertexDebugList;
			
			// A single vertex cannot form a GL_LINES segment, so lists with fewer than two points
			// emit nothing.
			if(aList.Count > 1)
			{
				Gl.glColor3d(1,0,0);
				for(int i=0;i<aList.Count;i++)
				{
					Point3d p = (Point3d) aList[i];
					Gl.glVertex3d(p.X,p.Y,p.Z);			
				}
			}			
		}
		
		/// <summary>
		/// Draws the tree.
		/// </summary>
		public void drawTree(){
			Gl.glCallList(nodeListId);
			
			if(isDrawEdge){
				Gl.glCallList(edgeListId);
			}
			if(isDrawAuxData){
				Gl.glCallList(auxListId);								
			}
				
		}		

		/// <summary>
		/// Method for creating a displaylist with all the edges
		/// </summary>
		private void createEdgeList(){
			Gl.glNewList(edgeListId, Gl.GL_COMPILE);
			drawAllEdges();
			Gl.glEndList();
		}		
		
		/// <summary>
		/// Method for drawing all edges
		/// </summary>
		private void drawAllEdges(){
			Console.WriteLine("Creating edge display list ...");
			int[] indexList = treeGenerator.getEdgeIndexList();
			Point3d[] coordinates = treeGenerator.getEdgeVertexList();

			// --- DRAW EDGES BETWEEN VERTEX OBJECTS 	 //

			Gl.glLineWidth(edgeWidth);
			
			// Lighting is turned off while edges are compiled so the flat edge colour is used, and
			// it is turned back on afterwards. The list only records this while IsLighting was
			// true when it was built, which is why setting IsLighting rebuilds it.
			if(isLighting) Gl.glDisable(Gl.GL_LIGHTING);
			
			Gl.glBegin(Gl.GL_LINES);
			Gl.glColor3f(edgeColor.getR(),edgeColor.getG(),edgeColor.getB());
			
			Point3d v;
			int index;
			
			// Each consecutive pair of indices forms one line segment in coordinates.
			for(int i = 0;i < indexList.Length; i++)
			{
				index = indexList[i];
				v = coordinates[index];
				Gl.glVertex3f((float)v.X,(float)v.Y,(float)v.Z);
			
			}
			Gl.glEnd();
			
			if(isLighting) Gl.glEnable(Gl.GL_LIGHTING);
		}
		
		/// <summary>
		/// Sets the color of the node.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="n">The position in the child list.</param>
		private void setColor(PhylloNode node, int n){
			
			// BY_LEVEL changes the colour only when the level differs from the previous node, so
			// siblings keep the colour already set. BY_SUBTREE gives each level 1 node its own
			// colour, and deeper nodes keep their subtree's.
			if(oldLevel != node.Level || colouring == (int) Colouring_Type.BY_SUBTREE){
			
				if(colouring == (int) Colouring_Type.BY_LEVEL){
					
					int length = ColorMaxValue - ColorMinValue;
					// The range is split evenly by depth. For example, 0..255 with depth 4 gives
					// step 63, and level 2 uses index 126. Integer division truncates; a tree of
					// one node, depth 0, takes the minimum.
					int step = length / Math.Max(1, treeGenerator.Tree.Depth);			
					int v = ColorMinValue + (step * node.Level);
				
					Gl.glColor3d(ColorScale.rgb[v].getR(),ColorScale.rgb[v].getG(),ColorScale.rgb[v].getB()); //normal
					
				}else if(colouring == (int) Colouring_Type.BY_SUBTREE){
					
					if(node.Level == 0){

						int v = ColorMinValue;
						Gl.glColor3d(ColorScale.rgb[v].getR(),ColorScale.rgb[v].getG(),ColorScale.rgb[v].getB()); //normal
						
					}else if(node.Level == 1){
						
						int length = ColorMaxValue - ColorMinValue;
						int step = length / node.getParent().getChildCount();				
						// Children are spread over the range by position. For example, 4 children
						// in 0..255 gives step 63, and child 0 uses 63. When there are more
						// children than colours, step is 0 and the index wraps modulo the scale
						// size instead.
						int v = ColorMinValue + step * ( n + 1);
                        if(step == 0) v = n % ColorScale.size;
						
						Gl.glColor3d(ColorScale.rgb[v].getR(),ColorScale.rgb[v].getG(),ColorScale.rgb[v].getB()); //normal
					}
				}			
				
			}
            
			// IN_SUBTREE runs on every node, whatever the level cache holds, so each sibling gets
			// its own colour.
			if(colouring == (int) Colouring_Type.IN_SUBTREE){
				
				if(node.Level == 0){
				
					int v = ColorMinValue;
					Gl.glColor3d(ColorScale.rgb[v].getR(),ColorScale.rgb[v].getG(),ColorScale.rgb[v].getB()); //normal
					
				}else{
					
					int length =  ColorMaxValue - ColorMinValue;
					int step = length / node.getParent().getChildCount();				
                    // ensure v isn't out of bounds of ColorScale
					int v = ColorMinValue + step * ( n + 1);
                    if(step == 0) v = n % ColorScale.size;
					
					Gl.glColor3d(ColorScale.rgb[v].getR(),ColorScale.rgb[v].getG(),ColorScale.rgb[v].getB()); //normal
				}
					
			}
			oldLevel = node.Level;
			
		}
		
		private void drawTriangle(Point3d center, double size){

			double height = System.Math.Sqrt(3.0) / 2.0 * size;
			double hs = size / 2.0;
			double hh = height / 2.0;
			
			Gl.glVertex3d(center.X - hs,center.Y-hh,center.Z);	
			Gl.glVertex3d(center.X,center.Y+hh,center.Z);	
			Gl.glVertex3d(center.X+hs-hh,center.Y,center.Z);	
		}
		
		private void drawTetrahedron(Point3d center,double size)
		{
			Gl.glNormal3f(tet_r[1,0],tet_r[1,1],tet_r[1,2]);
			Gl.glVertex3f((float)((size * tet_r[1,0]) + center.X),(float)((size * tet_r[1,1]) + center.Y),(float)((size * tet_r[1,2]) + center.Z));
			Gl.glNormal3f(tet_r[3,0],tet_r[3,1],tet_r[3,2]);
			Gl.glVertex3f((float)((size * tet_r[3,0]) + center.X),(float)((size * tet_r[3,1]) + center.Y),(float)((size * tet_r[3,2]) + center.Z));
			Gl.glNormal3f(tet_r[2,0],tet_r[2,1],tet_r[2,2]);
			Gl.glVertex3f((float)((size * tet_r[2,0]) + center.X),(float)((size * tet_r[2,1]) + center.Y),(float)((size * tet_r[2,2]) + center.Z));
			
			Gl.glNormal3f(tet_r[0,0],tet_r[0,1],tet_r[0,2]);
			Gl.glVertex3f((float)((size * tet_r[0,0]) + center.X),(float)((size * tet_r[0,1]) + center.Y),(float)((size * tet_r[0,2]) + center.Z));
			Gl.glNormal3f(tet_r[2,0],tet_r[2,1],tet_r[2,2]);
			Gl.glVertex3f((float)((size * tet_r[2,0]) + center.X),(float)((size * tet_r[2,1]) + center.Y),(float)((size * tet_r[2,2]) + center.Z));
			Gl.glNormal3f(tet_r[3,0],tet_r[3,1],tet_r[3,2]);
			Gl.glVertex3f((float)((size * tet_r[3,0]) + center.X),(float)((size * tet_r[3,1]) + center.Y),(float)((size * tet_r[3,2]) + center.Z));
			
			Gl.glNormal3f(tet_r[0,0],tet_r[0,1],tet_r[0,2]);
			Gl.glVertex3f((float)((size * tet_r[0,0]) + center.X),(float)((size * tet_r[0,1]) + center.Y),(float)((size * tet_r[0,2]) + center.Z));
			Gl.glNormal3f(tet_r[3,0],tet_r[3,1],tet_r[3,2]);
			Gl.glVertex3f((float)((size * tet_r[3,0]) + center.X),(float)((size * tet_r[3,1]) + center.Y),(float)((size * tet_r[3,2]) + center.Z));
			Gl.glNormal3f(tet_r[1,0],tet_r[1,1],tet_r[1,2]);
			Gl.glVertex3f((float)((size * tet_r[1,0]) + center.X),(float)((size * tet_r[1,1]) + center.Y),(float)((size * tet_r[1,2]) + center.Z));
			
			Gl.glNormal3f(tet_r[0,0],tet_r[0,1],tet_r[0,2]);
			Gl.glVertex3f((float)((size * tet_r[0,0]) + center.X),(float)((size * tet_r[0,1]) + center.Y),(float)((size * tet_r[0,2]) + center.Z));
			Gl.glNormal3f(tet_r[1,0],tet_r[1,1],tet_r[1,2]);
			Gl.glVertex3f((float)((size * tet_r[1,0]) + center.X),(float)((size * tet_r[1,1]) + center.Y),(float)((size * tet_r[1,2]) + center.Z));
			Gl.glNormal3f(tet_r[2,0],tet_r[2,1],tet_r[2,2]);
			Gl.glVertex3f((float)((size * tet_r[2,0]) + center.X),(float)((size * tet_r[2,1]) + center.Y),(float)((size * tet_r[2,2]) + center.Z));
		}
		
		/// <summary>
		/// The halfsize is the distance from the center to each face. The corner order matches the
		/// index bits used in cubeFaces.
		/// </summary>
		private void drawCube(Point3d center , double halfsize) {
			
			Point3d[] points = new Point3d[8];
			  points[0] = new Point3d(center.X - halfsize, center.Y - halfsize, center.Z - halfsize);
			  points[1] = new Point3d(center.X - halfsize, center.Y - halfsize, center.Z + halfsize);
			  points[2] = new Point3d(center.X - halfsize, center.Y + halfsize, center.Z - halfsize);
			  points[3] = new Point3d(center.X - halfsize, center.Y + halfsize, center.Z + halfsize);
			  points[4] = new Point3d(center.X + halfsize, center.Y - halfsize, center.Z - halfsize);
			  points[5] = new Point3d(center.X + halfsize, center.Y - halfsize, center.Z + halfsize);
			  points[6] = new Point3d(center.X + halfsize, center.Y + halfsize, center.Z - halfsize);
			  points[7] = new Point3d(center.X + halfsize, center.Y + halfsize, center.Z + halfsize);
			
			// The face normal is resent before every vertex, so each quad is flat-shaded.
			for(int i = 0;i < 6; i++)
			{
				int[] face = new int[4];
				face[0] = (int)cubeFaces[i].X;
				face[1] = (int)cubeFaces[i].Y;
				face[2] = (int)cubeFaces[i].Z;
				face[3] = (int)cubeFaces[i].W;
				
				for(int j = 0;j < 4; j++)
				{
					int index = face[j];
					Gl.glNormal3f((float)cubeFaceNormals[i].X,(float)cubeFaceNormals[i].Y,(float)cubeFaceNormals[i].Z);
					Gl.glVertex3f((float)points[index].X,(float)points[index].Y,(float)points[index].Z);
				}
			
		    }		
		}
		
		/// <summary>
		/// The corners are points of the unit cube; each is drawn where its direction meets the
		/// sphere of radius halfsize around center, with that direction as its normal.
		/// </summary>
		private void drawSphereQuad(Point3d c1,Point3d c2,Point3d c3,Point3d c4,Point3d center,double halfsize)
		{
			
			Vector3d v1 = new Vector3d(c1);
			v1.Normalize();
			Vector3d v2 = new Vector3d(c2);
			v2.Normalize();
			Vector3d v3 = new Vector3d(c3);
			v3.Normalize();
			Vector3d v4 = new Vector3d(c4);
			v4.Normalize();
			
			Gl.glNormal3d(v1.X,v1.Y,v1.Z);
			Gl.glVertex3d(center.X + halfsize * v1.X,center.Y + halfsize * v1.Y,center.Z + halfsize * v1.Z);
			Gl.glNormal3d(v2.X,v2.Y,v2.Z);
			Gl.glVertex3d(center.X + halfsize * v2.X,center.Y + halfsize * v2.Y,center.Z + halfsize * v2.Z);
			Gl.glNormal3d(v3.X,v3.Y,v3.Z);
			Gl.glVertex3d(center.X + halfsize * v3.X,center.Y + halfsize * v3.Y,center.Z + halfsize * v3.Z);
			Gl.glNormal3d(v4.X,v4.Y,v4.Z);
			Gl.glVertex3d(center.X + halfsize * v4.X,center.Y + halfsize * v4.Y,center.Z + halfsize * v4.Z);
				
		}
		/// <summary>
		/// Splits the quad into four using edge midpoints and a centre point. After rek levels this
		/// yields 4^rek quads; depth 5 gives 1024 per cube face.
		/// </summary>
		private void sphereRecursion(Point3d c1,Point3d c2,Point3d c3,Point3d c4,int rek,Point3d center,double halfsize){
			
			if(rek > 0)
			{
				// The midpoints stay on the cube face; drawSphereQuad projects them onto the
				// sphere.
				Point3d p1 = new Point3d(0.5 * (c2.X + c1.X),0.5 * (c2.Y + c1.Y),0.5 * (c2.Z + c1.Z));
				Point3d p2 = new Point3d(0.5 * (c2.X + c3.X),0.5 * (c2.Y + c3.Y),0.5 * (c2.Z + c3.Z));
				Point3d p3 = new Point3d(0.5 * (c3.X + c4.X),0.5 * (c3.Y + c4.Y),0.5 * (c3.Z + c4.Z));
				Point3d p4 = new Point3d(0.5 * (c4.X + c1.X),0.5 * (c4.Y + c1.Y),0.5 * (c4.Z + c1.Z));
				Point3d pm = new Point3d(0.5 * (p1.X + p3.X),0.5 * (p1.Y + p3.Y),0.5 * (p1.Z + p3.Z));
				
				sphereRecursion(c1,p1,pm,p4,rek-1,center,halfsize);
				sphereRecursion(p4,pm,p3,c4,rek-1,center,halfsize);
				sphereRecursion(p1,c2,p2,pm,rek-1,center,halfsize);
				sphereRecursion(pm,p2,c3,p3,rek-1,center,halfsize);				
				
			}else{
				drawSphereQuad(c1,c2,c3,c4,center,halfsize);
			}
			

		}
		
		private void drawPseudoSphere(Point3d center , double halfsize) {
			int depth = 5;
			
			// The six cube faces are subdivided, so each call emits 6*1024 quads, which is 24576
			// vertices.
			sphereRecursion(cubePoints[0],cubePoints[1],cubePoints[3],cubePoints[2],depth,center,halfsize);
			sphereRecursion(cubePoints[5],cubePoints[4],cubePoints[6],cubePoints[7],depth,center,halfsize);
			sphereRecursion(cubePoints[6],cubePoints[2],cubePoints[3],cubePoints[7],depth,center,halfsize);
			sphereRecursion(cubePoints[0],cubePoints[4],cubePoints[5],cubePoints[1],depth,center,halfsize);
			sphereRecursion(cubePoints[0],cubePoints[2],cubePoints[6],cubePoints[4],depth,center,halfsize);
			sphereRecursion(cubePoints[3],cubePoints[1],cubePoints[5],cubePoints[7],depth,center,halfsize);
			
		}
	}
}
