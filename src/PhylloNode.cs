namespace PhylloTree
{
	/// <summary>
	/// Tree node for phyllotaxis; Level is kept as parent's level plus one only through addChild,
	/// which reparents and relevels the whole subtree.
	/// </summary>
	public class PhylloNode
	{
		/// <summary>
		/// A node built without an id gets -1.
		/// </summary>
		public PhylloNode() : this(-1)
		{	}

		int		id;
		int		level	= 0;
		PhylloNode	parent;
		System.Collections.ArrayList	children = new System.Collections.ArrayList();
		double		c = 1;	// a parameter giving control of phyllotaxis pattern
		Point3d	center;

		Matrix4d	transformationMatrix;	// the matrix used to transform vertices


		public PhylloNode( int id)
		{
			this.ID	= id;
		}

		public Matrix4d TransformationMatrix
		{
			get {return transformationMatrix;}
			set {transformationMatrix = value;}
		}

		public Point3d Center
		{
			get {return center;}
			set {center = value;}
		}

		public double C
		{
			get {return c;}
			set {c = value;}
		}

		public int ID
		{
			get {return id;}
			set {id = value;}
		}

		public int Level
		{
			get {return level;}
			set {level = value;}
		}

		public PhylloNode getParent()
		{
			return parent;
		}

		public void setParent( PhylloNode parent)
		{
			this.parent	= parent;
		}

		//
		// child methods
		//
		public void addChild( PhylloNode child)
		{
			// Detaching from the old parent first keeps a node from being listed under two parents
			// at once.
			if ( child.getParent() != null)
			{
				child.getParent().removeChild( child);
			}

			child.setParent( this);
			// Levels are reset before the child joins the list, so the whole moved subtree is
			// renumbered, e.g. a child of a level 2 node becomes 3 and its children 4.
			resetLevel( child, this.Level+1);
			children.Add( child);
		}

		private void resetLevel( PhylloNode node, int level)
		{
			// the child's level is set to the level of its parent plus 1
			node.Level	= level;

			int	childrenCount	= node.getChildCount();
			
			// recurse on the children of the child node
			for ( int i=0; i<childrenCount; i++)
			{
				resetLevel( node.getChildAt(i), level+1);
				
			}
		}

		public void removeChild( PhylloNode node)
		{
			children.Remove( node);
			// The detached node heads a tree of its own: no parent, and levels counted from 0.
			node.setParent( null);
			resetLevel( node, 0);
		}
				
		public int getChildCount()
		{
			return children.Count;
		}

		public PhylloNode getChildAt( int index)
		{
			return (PhylloNode) children[index];
		}

		/// <summary>
		/// Returns the live list, so changes made through it bypass the parent and level
		/// bookkeeping of addChild.
		/// </summary>
		public System.Collections.ArrayList getChildren()
		{
			return children;
		}

		public override string ToString()
		{
			return "PhylloNode: id=" + id + " level: " + level + " children " + children.Count +" parent id: "+ (parent != null ? parent.ID.ToString() : "none");
		}

	}
}
