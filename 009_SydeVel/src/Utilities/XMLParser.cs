using System;
using System.Collections;
namespace SydeVel.Utilities
{
	/// <summary>
	///   This module handles all the parsing of the XML elements and attributes 
	/// </summary>
	public class XMLParser
	{
		/// <summary>
		/// Classification of one trimmed line; the numeric values are not used elsewhere in the
		/// code here, only the names are compared.
		/// </summary>
		public enum NodeType
		{
			INVALID_TYPE = -1,
			START_ELEMENT_NO_ATTRIBUTES = 0,
			ELEMENT_WITH_ATTRIBUTES = 1,
			START_ELEMENT_WITH_ATTRIBUTES = 2,
			END_ELEMENT = 3,
			START_AND_END_NO_ATTRIBUTES = 4,
			START_AND_END_WITH_ATTRIBUTES = 5,
			COMMENT = 6
		};

		int m_nParentID;
		int m_nElementID;
		NodeType m_nNodeType;
		string m_szCurrentNode;
		string m_szTagName;
		long m_lObjectType;
		string m_szElementName;
		string m_szParentName;

		XMLProperties m_xmlProps;

		public int ParentID
		{
			get { return m_nParentID; }
			set { m_nParentID = value; }
		}

		public int ElementID
		{
			get { return m_nElementID; }
			set { m_nElementID = value; }
		}

		public NodeType XMLNodeType
		{
			get
			{
				return m_nNodeType;
			}
			set
			{
				m_nNodeType = value;
			}
		}

		public string CurrentNode
		{
			get { return m_szCurrentNode; }
			set { m_szCurrentNode = value; }
		}

		public string TagName
		{
			get { return m_szTagName; }
			set { m_szTagName = value; }
		}

		public long ObjectType
		{
			get
			{
				return m_lObjectType;
			}
			set
			{
				m_lObjectType = value;
			}
		}

		public string ElementName
		{
			get { return m_szElementName; }
			set { m_szElementName = value; }
		}

		public string ParentName
		{
			get { return m_szParentName; }
			set { m_szParentName = value; }
		}

		public XMLProperties xmlProps
		{
			get { return m_xmlProps; }
			set { m_xmlProps = value; }
		}

		public XMLParser()
		{
			m_szTagName = "";
			m_szElementName = "";
			m_nNodeType = NodeType.INVALID_TYPE;
			m_xmlProps = new XMLProperties();
			m_szCurrentNode = "";
			m_lObjectType = 0;
		}

		/// <summary>
		/// Appends every line of the file to arrXMLData as-is, one entry per line. Returns an empty
		/// string on success or when the filename is empty, otherwise the exception message;
		/// callers test for a non-empty result.
		/// </summary>
		public string GetXMLDataFromFile(ArrayList arrXMLData, string szFilename)
		{
			//****************************************************************************
			// This function loads the XML file into an ArrayList object.  This is the first
			// step in parsing a file and storing its contents into the database.
			//****************************************************************************

			if (szFilename != "")
			{
				try
				{
					using (System.IO.StreamReader srInputFile = new System.IO.StreamReader(szFilename))
					{
						while (!srInputFile.EndOfStream)
						{
							arrXMLData.Add(srInputFile.ReadLine()); //Get XML Data from file
						}
					}
				}
				catch (Exception e)
				{
					return e.Message;
				}
			}

			return "";
		}

		/// <summary>
		/// Expects the first line to be the XML declaration, with single quotes treated as double
		/// quotes. Returns true only when both version and encoding values are found.
		/// </summary>
		internal bool GetVersionAndCoding(string szVersionCode, ref string szXMLVersion, ref string szXMLEncoding)
		{
			// The trimmed result is discarded, so leading or trailing blanks make the StartsWith
			// and EndsWith tests fail.
			szVersionCode.Trim();
			int nLength = szVersionCode.Length;
			if (szVersionCode.StartsWith("<?") && szVersionCode.EndsWith("?>"))
			{
				szVersionCode = szVersionCode.Replace("'", @"""");

				// IndexOf returns -1 when the key is absent, so after adding 9 the start is 8 and
				// never negative; the check below therefore does not catch a missing key.
				int nPosStart = szVersionCode.IndexOf(@"version=""") + 9;
				if (nPosStart < 0)
				{
					szXMLVersion = "";
					szXMLEncoding = "";
					return false;
				}

				int nPosEnd = szVersionCode.IndexOf(@"""", nPosStart);
				if (nPosEnd < 0)
				{
					szXMLVersion = "";
					szXMLEncoding = "";
					return false;
				}
				szXMLVersion = szVersionCode.Substring(nPosStart, nPosEnd - nPosStart);

				// Same as above with 10 added: a missing encoding key gives a start of 9 rather
				// than a negative value.
				nPosStart = szVersionCode.IndexOf(@"encoding=""", nPosEnd) + 10;
				if (nPosStart < 10)
				{
					szXMLEncoding = "";
					return false;
				}

				nPosEnd = szVersionCode.IndexOf(@"""", nPosStart);
				if (nPosEnd < 0)
				{
					szXMLEncoding = "";
					return false;
				}
				szXMLEncoding = szVersionCode.Substring(nPosStart, nPosEnd - nPosStart);

				return true;
			}
			else
				return false;	

		}

		/// <summary>
		/// Order of the tests matters: comments and declarations are caught before elements, and
		/// the self-closing or same-line close test runs before the plain start tests. Also records
		/// the result in XMLNodeType, except for the comment cases.
		/// </summary>
		internal NodeType GetTypeOfNode(string szNode, ref bool bFindEndOfComment)
		{
			if(szNode.Length > 0)//Get Type of Node -->of more than 0 characters.
			{
				string szCurrentElement;
				if (szNode.StartsWith("<!--") == true) //Start of comment block
				{
					if (szNode.Contains("-->") == true) 

						return NodeType.COMMENT; //Comment is the end of line
					else 
					{
						// The caller must skip the following lines until one contains the comment
						// terminator.
						bFindEndOfComment = true;
						return NodeType.COMMENT; //Comment is the start of a comment block. Process and move to end of comment.
					}
				}
				else if (szNode.StartsWith("<!"))
					return NodeType.COMMENT; //Processes other comment delimiters
				else if (szNode.StartsWith("<?"))
					return NodeType.INVALID_TYPE; //Processes instruction, etc.
				//Now Determine if element has zero children and zero attributes or zero children and some attributes.
				else if ((szNode.StartsWith("<") && (!szNode.StartsWith("</")) 
					&& (szNode.EndsWith("/>") || (szNode.Contains("</") == true))))
				{
					// A node like "<a>x</a>" gives "<a"; a space before the first '>' means
					// attributes are present.
					int nPos=szNode.IndexOf(">");
					szCurrentElement=szNode.Substring(0,nPos);
					if (szCurrentElement.Contains(" ")) 
					{
						m_nNodeType = NodeType.START_AND_END_WITH_ATTRIBUTES;
						return NodeType.START_AND_END_WITH_ATTRIBUTES;
					}
					else 
					{
						m_nNodeType = NodeType.START_AND_END_NO_ATTRIBUTES;
						return NodeType.START_AND_END_NO_ATTRIBUTES;
					}
				}
				else if (szNode.StartsWith("<") && (szNode.Contains(" ")==false) && !(szNode.StartsWith("</")))
				{
					m_nNodeType = NodeType.START_ELEMENT_NO_ATTRIBUTES;
					return NodeType.START_ELEMENT_NO_ATTRIBUTES; //Element Tag with no attributes.
				}
				else if (szNode.StartsWith("<") && (szNode.EndsWith("/>")))
				{
					m_nNodeType = NodeType.ELEMENT_WITH_ATTRIBUTES;
					return NodeType.ELEMENT_WITH_ATTRIBUTES; //Element tag with last attribute
				}

				else if ((szNode.StartsWith("<") && (szNode.Contains (" "))==true) && !(szNode.EndsWith("/>")))
				{
					m_nNodeType = NodeType.START_ELEMENT_WITH_ATTRIBUTES;
					return NodeType.START_ELEMENT_WITH_ATTRIBUTES; //Element Tag with "normal" attributes.
				}
					
				else if (szNode.StartsWith("</") && (szNode.EndsWith(">")))
				{
					m_nNodeType = NodeType.END_ELEMENT;
					return NodeType.END_ELEMENT; //The element ends here
				}
			}

			//If none of the above return Invalid Type
			m_nNodeType = NodeType.INVALID_TYPE;
			return NodeType.INVALID_TYPE; //Invalid type
		}
		
		/// <summary>
		/// Sets TagName from CurrentNode. Without attributes, "&lt;Table&gt;" gives "Table" and
		/// ElementName becomes "Unknown". With attributes, "&lt;Table name='x'&gt;" gives "Table"
		/// and the method returns false even on success, so callers ignore the result.
		/// </summary>
		internal bool NewStartElement(bool bAttribs)
		{
			int nPosStart;
			int nPosEnd;
			string szTemp;

			szTemp=m_szCurrentNode;
			if (!bAttribs)
			{
				nPosStart=szTemp.IndexOf("<");
				if (nPosStart<0) return false; //Not a valid line
				nPosEnd=szTemp.IndexOf(">");
				if(nPosEnd <0) return false;//Not a valid line
				szTemp=szTemp.Substring(nPosStart+1,nPosEnd-nPosStart-1);
				m_szTagName=szTemp; //Tag Name is set
				m_szElementName="";

				//Attempt to get element name
				szTemp=m_szCurrentNode; //Get Element from line
				// A line with a closing tag keeps the name "Unknown" here; GetElementName fills
				// the real name for nodes with attributes.
				nPosStart=szTemp.IndexOf("</"); //If no explict end of element then return Unknown element name
				m_szElementName="Unknown";
				if (nPosStart < 0) return true;

				nPosEnd=szTemp.IndexOf(">",nPosEnd);  //If no explict end of element then  return Unknown element name
				if (nPosEnd <0) return false;

				//If so Name is again Unknown obtain element name in GetElementName
				return true;
			}
			else
			{
				nPosStart = szTemp.IndexOf(" ");
				if(nPosStart<0)					
					return false; //Not a valid line
				else
				{
					szTemp=szTemp.Substring(1,nPosStart-1);
					m_szTagName=szTemp; //Tag Name is set except when in Start_End tags
					return false;
				}
			}
			
		}

		/// <summary>
		/// Picks a display name for the element in this order: a NAME attribute, one of the
		/// XMLProcessor field names, any other attribute containing NAME, then the first non-empty
		/// attribute value. Needs GetAttributes to have run first so the fallback has values.
		/// </summary>
		internal void GetElementName()
		{
			bool bNameSpace=false;
			int nPosStart;
			int nPosEnd;
			string szTemp;
			string szTemp1;

			szTemp1=m_szCurrentNode.ToUpper();
			if (szTemp1.Contains(" NAME="))
			{
				// Offset 6 skips " NAME=" and lands on the opening quote; the value starts one
				// character later. The search runs on the uppercase copy, but the value is cut
				// from the original line so its case is kept.
				nPosStart=szTemp1.IndexOf(" NAME=")+6;
				nPosEnd=m_szCurrentNode.IndexOf(@"""",nPosStart+1);
				if (nPosEnd < 0) nPosEnd=m_szCurrentNode.IndexOf("'",nPosStart+1);
				if (nPosEnd < 0) return;
				szTemp=m_szCurrentNode.Substring(nPosStart+1,nPosEnd-nPosStart-1);
				m_szElementName=szTemp;
			}
			else if (szTemp1.Contains(" NAME ="))
			{
				nPosStart=szTemp1.IndexOf(" NAME =")+7;
				nPosEnd=m_szCurrentNode.IndexOf(@"""",nPosStart+1);
				if (nPosEnd < 0) nPosEnd=m_szCurrentNode.IndexOf("'",nPosStart+1);
				if (nPosEnd < 0) return;
				szTemp=m_szCurrentNode.Substring(nPosStart+1,nPosEnd-nPosStart-1);
				m_szElementName=szTemp;
			}
			else if (szTemp1.Contains("NAME"))
			{
				//Determine whether the keyword NAME is part of a 
				//longer attribute name.  If so, trait that name as the
				//Name.

				int i;
				// Relies on XMLProcessor having filled m_arrListOfFieldNames, which its
				// constructor does; NUMBER_OF_NAMES must match that array's length.
				for(i=0;i<XMLProcessor.NUMBER_OF_NAMES;i++)
				{
					if (szTemp1.Contains(XMLProcessor.m_arrListOfFieldNames[i]))
					{
						bNameSpace=true;
						break;
					}
				}

				if (bNameSpace) //Switch NameSpace Attribute
				{
					string szName;

					szName=XMLProcessor.m_arrListOfFieldNames[i];
					// Finds the form " FIELDNAME =" and, failing that, " FIELDNAME=".
					nPosStart=szTemp1.Contains(" " + szName + " =") ? szTemp1.IndexOf(" " + szName + " =")+szName.Length+3 : szTemp1.IndexOf(" " + szName + "=")+szName.Length+2;
					nPosEnd=m_szCurrentNode.IndexOf(@"""",nPosStart+1);

					if (nPosEnd < 0) nPosEnd=m_szCurrentNode.IndexOf("'",nPosStart+1);
					if (nPosEnd < 0) return;

					szTemp=m_szCurrentNode.Substring(nPosStart+1,nPosEnd-nPosStart-1);
					m_szElementName=szTemp;
				}

				else //NAME =	
				{
					// Fallback for an attribute containing NAME that is not in the list; assumes
					// the value starts two characters after '='.
					nPosStart=szTemp1.IndexOf("NAME");
					nPosStart=szTemp1.IndexOf("=",nPosStart);
												
					nPosEnd=szTemp1.IndexOf(@"""",nPosStart+2);
					if (nPosEnd < 0) 
						nPosEnd=szTemp1.IndexOf("'",nPosStart+2);
					if (nPosEnd > -1)
					{
						szTemp=m_szCurrentNode.Substring(nPosStart+2,nPosEnd-nPosStart-2);
						m_szElementName=szTemp;
					}
				}
				}
			else
			{
				int nSize;
				if ((nSize=m_xmlProps.AttributeValues.Count)==0)
					return;
				for(int i=0;i<nSize;i++)
				{
					if ((string)m_xmlProps.AttributeValues[i]!="")
					{
						m_szElementName=(string)m_xmlProps.AttributeValues[i];  //Element contains no NAME attribute....assign first attribute value
						bNameSpace=true;
						break;
					}
				}

				// Every value is empty, so the name is set to the first value, which is an empty
				// string.
				if (!bNameSpace)
				{
					m_szElementName=(string)m_xmlProps.AttributeValues[0];  //Element contains no NAME attribute....assign first attribute value
				}

			}
		}

		/// <summary>
		/// "&lt;/Table&gt;" gives the tag name "Table". Leading whitespace is kept, and would stop
		/// the match with the open tag.
		/// </summary>
		internal bool NewEndElement()
		{
			int nPos;
			string szTemp;

			szTemp=m_szCurrentNode;
			nPos=szTemp.IndexOf(">");
			if(nPos <0) return false; //Not a valid line

			//Clean up data
			szTemp=szTemp.Replace("</","");
			szTemp=szTemp.Replace(">","");
      
			m_szTagName=szTemp; //Tag Name is set
			m_szElementName="";

     
			return true;
		}

		/// <summary>
		/// Reads name="value" pairs in order into xmlProps. It splits at each space, so a value
		/// that contains a space breaks the pairs that follow it.
		/// </summary>
		internal void GetAttributes()
		{
			bool bDone=false;
			string szTemp1="";
			string szTemp2="";

			int nPosStart=0;
			int nPosEnd=0;

			while (!bDone)
			{
				nPosStart=m_szCurrentNode.IndexOf(" ",nPosStart);//String attrib
				if(nPosStart<0) return;
				nPosEnd=m_szCurrentNode.IndexOf(@"""",nPosStart+1);
				if (nPosEnd<0) nPosEnd=m_szCurrentNode.IndexOf("'",nPosStart+1);
				if (nPosEnd <0) return;
				// Length minus 2 drops the '=' and the opening quote: from " id=\"5\"" this yields
				// "id".
				szTemp1=m_szCurrentNode.Substring(nPosStart+1,nPosEnd-nPosStart-2);
				szTemp1=szTemp1.Trim();
			
				nPosStart=nPosEnd+1;
				nPosEnd=m_szCurrentNode.IndexOf(@"""",nPosStart); //Value of attrib
				if (nPosEnd<0) nPosEnd=m_szCurrentNode.IndexOf("'",nPosStart);
				if (nPosEnd<0) return;
				szTemp2=m_szCurrentNode.Substring(nPosStart,nPosEnd-nPosStart);
				szTemp2=szTemp2.Trim();
				m_xmlProps.AddNewProperty(szTemp1,szTemp2);
				
				nPosStart = nPosEnd+1;
				// Stops once the closing quote sits within the last two characters, as with "\"/>"
				// or "\">".
				if (nPosEnd < m_szCurrentNode.Length-2)
				;
				else
					return;
			}
		}
	}
}
