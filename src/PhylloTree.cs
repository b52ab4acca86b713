using System;

namespace PhylloTree
{
	/// <summary>
	/// Tree wrapper that caches node count, depth and level order; the caches go stale when nodes
	/// change until recalculated.
	/// </summary>
	public class PhylloTree
	{
		PhylloNode	root;
		int			totalNodes = 0;
		int			depth = 0;
		System.Collections.ArrayList	queue;
		PhylloNode  tempNode;

		/// <summary>
		/// Counts and prints a summary at construction, so the root must not be null.
		/// </summary>
		public PhylloTree( PhylloNode root)
		{
			this.root	= root;
			calculateDepthAndNodeNumber();
			printShortTreeInfo();
		}

		public PhylloNode Root
		{
			get { return root;}
		}

		public int Depth
		{
			get { return depth;}
		}

		/// <summary>
		/// Breadth first list of all nodes; the cached list is reused unless recalculate is true,
		/// and the same list object is returned to callers.
		/// </summary>
		public System.Collections.ArrayList getNodesInLevelOrder( bool recalculate)
		{

			if ( recalculate || queue == null)
			{
				queue	= new System.Collections.ArrayList();
			
				queue.Add( root);

				// breadth first traversal of the tree nodes in horizontal order
				for ( int current = 0; current < queue.Count; current++)
				{
					// get the current node in this iteration
					PhylloNode	currentNode = (PhylloNode) queue[current];
				
					int	childrenCount	= currentNode.getChildCount();
				
					// move to the children of the current node
					for ( int i=0; i<childrenCount; i++)
					{

						// store the nodes into the array as the tree traversed in breadth first order
						queue.Add( currentNode.getChildAt( i) );
	
					}
				
				}
			}

			return queue;
		}

		/// <summary>
		/// Returns the first node with the id in depth first preorder, or null when none matches.
		/// </summary>
		public PhylloNode findNode( int id)
		{
			tempNode	= null;
			findNodeBF( root, id);
			return tempNode;
		}

		private void findNodeBF( PhylloNode node, int id)
		{

			// Once a match is stored, remaining calls return at once, so later duplicates of the
			// id are never returned.
			if ( tempNode == null)
			{
				if ( node.ID == id)
				{
					tempNode	= node;
				
				}
				else
				{
					int	childrenCount	= node.getChildCount();
				
					for ( int i=0; i<childrenCount; i++)
					{
						findNodeBF( node.getChildAt( i), id);
					}
				}
			}


		}

		/// <summary>
		/// Without recalculate the count from the last calculation is returned, which may be out of
		/// date.
		/// </summary>
		public int getTotalNodes(bool recalculate)
		{
			if (recalculate)
				calculateDepthAndNodeNumber();

			return totalNodes;
		}

		public void setGlobalC( float c)
		{
			setC( root, c);
		}

		/// <summary>
		/// Overwrites C on every node of the subtree with the same value.
		/// </summary>
		private void setC( PhylloNode node, float c)
		{
			node.C	= c;

			int	childrenCount	= node.getChildCount();
				
			// move to the children of the current node
			for ( int i=0; i<childrenCount; i++)
			{
				// continue the C value for the children nodes
				setC( node.getChildAt( i), c);
	
			}
		}

		// calculates the depth of the tree and the total number of nodes in the tree
		public void calculateDepthAndNodeNumber()
		{
			// Both totals are reset because the recursion only adds to them.
			totalNodes	= 0;
			depth		= 0;
			preOrderDepthAndNodeNumber (root);
		}

		// preorder recursion to count the total nodes and the deepest level in the tree
		private void preOrderDepthAndNodeNumber(PhylloNode n)
		{
				
			//total node number
			//add 1 to totalnode number every time functions are called
			totalNodes += 1;


			//level count
			//store level information from the node
			//keep the deepest level seen so far

			int t_depth = n.Level;

				
			if (n != null)
			{
				if (depth < t_depth)
					{
						depth = t_depth;
					}
				
			}

			//perform the preorder recursion
			
			int	childrenCount = n.getChildCount();

			for ( int i = 0; i < childrenCount; i++)
			{
				preOrderDepthAndNodeNumber ( n.getChildAt (i) );

			}

		}

		// prints the tree summary followed by every node
		public void printLongTreeInfo()
		{
			System.Console.WriteLine ("Tree has "+ totalNodes +" nodes. Depth: " + depth);
			printBF (root);
		}

		// prints the tree summary
		public void printShortTreeInfo()
		{
			System.Console.WriteLine ("Tree has "+ totalNodes +" nodes. Depth: " + depth);
		}

		// prints each node and its level
		private void printBF( PhylloNode node)
		{
			System.Console.WriteLine ("Node " +node.ID + " level: " +node.Level);
				
			int	childrenCount	= node.getChildCount();
				
			// move to the children of the current node
			for ( int i=0; i<childrenCount; i++)
			{
				printBF( node.getChildAt( i));
			}
		}
	}
}
