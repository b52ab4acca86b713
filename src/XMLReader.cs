using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms; 


namespace PhylloTree
{
	/// <summary>
	/// Builds a PhylloTree by streaming an XML file and treating every "branch" or "leaf" element
	/// as one node. Nesting in the file becomes the parent/child nesting of the tree.
	/// </summary>
	public class XMLReader
	{
		private PhylloNode root;
		private PhylloNode currentNode;
		private PhylloNode currentParent;
		
		private int nrNodes = 0;
		
		bool error = false;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhylloTree.XMLReader"/> class.
		/// </summary>
		public XMLReader ()
		{
		}
		
		/// <summary>
		/// Parses the URL.
		/// </summary>
		/// <returns>
		/// The URL.
		/// </returns>
		/// <param name='strUrl'>
		/// String URL.
		/// </param>
		public PhylloTree parseURL(string strUrl)
		{
			XmlTextReader reader = null;
			try {

					reader = new XmlTextReader(strUrl);
					reader.DtdProcessing = DtdProcessing.Ignore;
					// The counter, root and error flag are reset on each call, so node ids start
					// at 0 for every parsed file and an earlier failure does not carry over.
					nrNodes = 0;
					root = null;		
					error = false;
					
					while(reader.Read())
					{
					      switch (reader.NodeType)
					      {
						  case XmlNodeType.Element:
					         Hashtable attributesElement = new Hashtable();
					         string element_uri = reader.NamespaceURI;
					         string element_name = reader.Name;
					         // Read before the attributes move the reader off the element.
					         bool isEmptyElement = reader.IsEmptyElement;
					         if(reader.HasAttributes)
					         {
					            // Attributes are collected but StartElement ignores them. A
					            // duplicate attribute name would make Hashtable.Add throw an
					            // ArgumentException, which is not caught here.
					            for (int i = 0; i < reader.AttributeCount; i++)
					            {
					               reader.MoveToAttribute(i);
					               attributesElement.Add(reader.Name, reader.Value);
					            }
					         }
					         StartElement(element_uri,element_name,element_name,attributesElement);
					         // An empty element such as <leaf/> has no EndElement of its own.
					         if(isEmptyElement)
					            EndElement(element_uri,element_name,attributesElement);
							
					         break;
					         
					      case XmlNodeType.EndElement:
					         Hashtable attributesEndElement = new Hashtable();
					         string endelement_uri = reader.NamespaceURI;
					         string endelement_name = reader.Name;
					         if(reader.HasAttributes)
					         {
					            for (int i = 0; i < reader.AttributeCount; i++)
					            {
					               reader.MoveToAttribute(i);
					               attributesEndElement.Add(reader.Name, reader.Value);
					            }
					         }
					         EndElement(endelement_uri,endelement_name,attributesEndElement);
					         break;
					      }
					   }
				
			}catch (XmlException e){
				error = true;
				Console.WriteLine("error occured: " + e.Message);
			}finally{
				if(reader != null)
					reader.Close();
			}
			// Only an XmlException sets the error flag. A file with no branch or leaf element
			// holds no tree and, like a failed parse, returns null.
			if(!error && root != null)
				return new PhylloTree(root);
			return null;
		}
		
			

		/// <summary>
		/// Starts the element.
		/// </summary>
		/// <param name='strURI'>
		/// URI.
		/// </param>
		/// <param name='strName'>
		/// The Name.
		/// </param>
		/// <param name='strName2'>
		/// The Name2.
		/// </param>
		/// <param name='attributes'>
		/// Attributes.
		/// </param>
		private void StartElement(String strURI, String strName, String strName2, Hashtable attributes)
		{	
			// Start of a new Node
			if((strName.Equals("branch") || strName.Equals("leaf")))
			{					
				// If root is null it's the first element
				
				if(root == null){
					// The first matching element becomes the root. Each later node gets the next
					// id in document order, for example root 0 and its first child 1.
					root = new PhylloNode(nrNodes);
					currentNode = root;
					currentParent = root;
				}else if(currentParent == null){
					// A second top-level node after the root has closed: the file holds no single tree.
					throw new XmlException("more than one root node");
				}else{
					PhylloNode child = new PhylloNode(nrNodes);
					// The new node becomes the parent for any elements nested inside it.
					// EndElement moves back up one level.
					currentParent.addChild(child);
					currentNode = child;
					currentParent = child;
				}
				nrNodes++;
			}
		}

		/// <summary>
		/// Ends the element.
		/// </summary>
		/// <param name='strURI'>
		/// String URI.
		/// </param>
		/// <param name='strName'>
		/// The Name.
		/// </param>
		/// <param name='attributes'>
		/// Attributes.
		/// </param>
		private void EndElement(String strURI, String strName, Hashtable attributes) {
			// End of a new Node
			if((strName.Equals("branch") || strName.Equals("leaf")) )
			{
				// This steps back to the parent of the node just closed. After the root closes,
				// both references become the root's parent.
				currentParent = currentNode.getParent();
				currentNode = currentParent;
			}
		}
	}
}
