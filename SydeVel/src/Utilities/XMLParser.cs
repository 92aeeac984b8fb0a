/*
 * Holds the state of one XML node while XMLProcessor reads a file line by line, with the routines
 * that fill that state from the node text in CurrentNode. XMLProcessor loads the file with
 * GetXMLDataFromFile and checks its first line with GetVersionAndCoding. Then, for each node, it
 * sets CurrentNode, classifies it with GetTypeOfNode, and by type calls NewStartElement,
 * GetAttributes and GetElementName in that order, or NewEndElement. GetElementName depends on the
 * attributes already collected and on the static field-name list built by XMLProcessor's
 * constructor.
 */
#define CATALOG_DEBUG

namespace SydeVel.Utilities
{
	using System;
	using System.Collections;
	using System.IO;

	public class XMLParser
	{
		public enum NodeType
		{
			INVALID_TYPE = -1,
			START_ELEMENT_NO_ATTRIBUTES = 0,		// <element>
			ELEMENT_WITH_ATTRIBUTES = 1,
			START_ELEMENT_WITH_ATTRIBUTES = 2,		// <Element p1="v1" p2="v2">
			END_ELEMENT = 3,						// </element>
			START_AND_END_NO_ATTRIBUTES = 4,		// <element/>
			START_AND_END_WITH_ATTRIBUTES = 5,		// <element p1="v1" p2="v2"/>
			COMMENT = 6
		};

		private int m_nParentID;
		public int ParentID
		{
			get
			{
				return m_nParentID;
			}
			set
			{
				m_nParentID = value;
			}
		}

		private int m_nElementID;
		public int ElementID
		{
			get
			{
				return m_nElementID;
			}
			set
			{
				m_nElementID = value;
			}
		}

		private NodeType m_nNodeType;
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
		 
		private string m_szCurrentNode;
		public string CurrentNode
		{
			get
			{
				return m_szCurrentNode;
			}
			set
			{
				m_szCurrentNode = value;
			}
		}

		private string m_szTagName;
		public string TagName
		{
			get
			{
				return m_szTagName;
			}
			set
			{
				m_szTagName = value;
			}
		}

		private Int64 m_lObjectType;
		public Int64 ObjectType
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

		private string m_szElementName;
		public string ElementName
		{
			get
			{
				return m_szElementName;
			}
			set
			{
				m_szElementName = value;
			}
		}

		private string m_szParentName;
		public string ParentName
		{
			get
			{
				return m_szParentName;
			}
			set
			{
				m_szParentName = value;
			}
		}

		private XMLProperties m_xmlProps;
		public XMLProperties xmlProps
		{
			get
			{
				return m_xmlProps;
			}
			set
			{
				m_xmlProps = value;
			}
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
		/// Appends each line of the file to arrXMLData and returns an empty string on success or
		/// when szFilename is empty; on an exception it returns the exception message, and lines
		/// read before the failure stay in the list.
		/// </summary>
		public string GetXMLDataFromFile(ArrayList arrXMLData, string szFilename)
		{
			if(szFilename != "")
			{
				try
				{
					using(System.IO.StreamReader sr = new StreamReader(szFilename))
					{
						while(!sr.EndOfStream)
						{
							arrXMLData.Add(sr.ReadLine());
						}
					}
				}
				catch (System.Exception err)
				{
					return err.Message;
				}
			}
			return "";
		}

		/// <summary>
		/// Parses a declaration such as &lt;?xml version='1.0' encoding='UTF-8'?&gt;: single quotes
		/// become double quotes, the version is the text after version=" up to the next quote
		/// (1.0), and the encoding is found only after that quote (UTF-8). A missing encoding
		/// returns false with szXMLVersion already filled.
		/// </summary>
		internal bool GetVersionAndCoding(string szVersionCode, ref string szXMLVersion, ref string szXMLEncoding)
		{
			int nIdx, nLen;
			szVersionCode = szVersionCode.Trim();
			nLen = szVersionCode.Length;
			if(szVersionCode.StartsWith("<?") && szVersionCode.EndsWith("?>"))
			{
				szVersionCode = szVersionCode.Replace("'", "\"");
				nIdx = szVersionCode.IndexOf("version=\"");
				if(nIdx < 0)
				{
					szXMLVersion = "";
					szXMLEncoding = "";
					return false;
				}
				nIdx += 9;

				nLen = szVersionCode.IndexOf("\"", nIdx);
				if(nLen < 0)
				{
					szXMLVersion = "";
					szXMLEncoding = "";
					return false;
				}

				szXMLVersion = szVersionCode.Substring(nIdx, nLen - nIdx);

				nIdx = szVersionCode.IndexOf("encoding=\"", nLen);
				if(nIdx < 0)
				{
					szXMLEncoding = "";
					return false;
				}
				nIdx += 10;

				nLen = szVersionCode.IndexOf("\"", nIdx);
				if(nLen < 0)
				{
					szXMLEncoding = "";
					return false;
				}

				szXMLEncoding = szVersionCode.Substring(nIdx, nLen - nIdx);
			}
			else
				return false;
			return true;
		}

		/// <summary>
		/// Tests run in a fixed order, so earlier checks win: comments and &lt;? lines are caught
		/// first, then a line opening with &lt; (not &lt;/) that ends with /&gt; or contains &lt;/
		/// counts as start-and-end. For example, &lt;a&gt;x&lt;/a&gt; has no space before its first
		/// &gt; and gives START_AND_END_NO_ATTRIBUTES, while &lt;a b="1"&gt; falls through to
		/// START_ELEMENT_WITH_ATTRIBUTES.
		/// </summary>
		internal NodeType GetTypeOfNode(string szNode, ref bool bFindEndOfComment)
		{
			NodeType nType;
			int nMyIdx;
			string szTemp = "";

			if(szNode.Length <= 0)
			{
				nType = NodeType.INVALID_TYPE;
				m_nNodeType = NodeType.INVALID_TYPE;
				return nType;
			}

			if(szNode.StartsWith("<!--"))
			{
				if (!szNode.Contains("-->"))
				{
					// Only ever set to true here; the caller must reset it after skipping to the
					// line that holds -->.
					bFindEndOfComment = true;
				}
				return NodeType.COMMENT;
			}

			if(szNode.StartsWith("<!"))
				return NodeType.COMMENT;

			if(szNode.StartsWith("<?"))
				return NodeType.INVALID_TYPE;

			if(szNode.StartsWith("<") && !szNode.StartsWith("</")  && (szNode.EndsWith("/>") || szNode.Contains("</")))
			{
				nMyIdx = szNode.IndexOf(">");
				szTemp = szNode.Substring(0, nMyIdx);
				if(szTemp.Contains(" "))
				{
					nType = NodeType.START_AND_END_WITH_ATTRIBUTES;
					m_nNodeType = NodeType.START_AND_END_WITH_ATTRIBUTES;
					return nType;
				}
				else
				{
					nType = NodeType.START_AND_END_NO_ATTRIBUTES;
					m_nNodeType = NodeType.START_AND_END_NO_ATTRIBUTES;
					return nType;
				}
			}

			if(szNode.StartsWith("<") && !szNode.Contains(" ")  && !szNode.StartsWith("</"))
			{
				nType = NodeType.START_ELEMENT_NO_ATTRIBUTES;
				m_nNodeType = NodeType.START_ELEMENT_NO_ATTRIBUTES;
				return nType;
			}

			if(szNode.StartsWith("<") && szNode.EndsWith("/>"))
			{
				nType = NodeType.ELEMENT_WITH_ATTRIBUTES;
				m_nNodeType = NodeType.ELEMENT_WITH_ATTRIBUTES;
				return nType;
			}

			if(szNode.StartsWith("<") && szNode.Contains(" ") && !szNode.EndsWith("/>"))
			{
				nType = NodeType.START_ELEMENT_WITH_ATTRIBUTES;
				m_nNodeType = NodeType.START_ELEMENT_WITH_ATTRIBUTES;
				return nType;
			}

			if(szNode.StartsWith("</") && szNode.EndsWith(">"))
			{
				nType = NodeType.END_ELEMENT;
				m_nNodeType = NodeType.END_ELEMENT;
				return nType;
			}

			nType = NodeType.INVALID_TYPE;
			m_nNodeType = NodeType.INVALID_TYPE;
			return nType;
		}

		/// <summary>
		/// Without attributes, the tag name is the text between the first &lt; and the first &gt;,
		/// so &lt;a&gt;x&lt;/a&gt; gives a, and ElementName becomes Unknown. With attributes, the
		/// tag name runs from index 1 up to the first space, so &lt;Element p1="v1"&gt; gives
		/// Element.
		/// </summary>
		internal bool NewStartElement(bool bAttribs)
		{
			int nStart, nEnd;
			string szTemp = m_szCurrentNode;

			if(!bAttribs)
			{
				nStart = szTemp.IndexOf("<");
				if(nStart < 0)
					return false;
				nEnd = szTemp.IndexOf(">");
				if(nEnd < 0)
					return false;
				szTemp = szTemp.Substring(nStart + 1, nEnd - nStart - 1);
				m_szTagName = szTemp;
				m_szElementName = "";

				szTemp = m_szCurrentNode;
				nStart = szTemp.IndexOf("</");
				m_szElementName = "Unknown";
				if(nStart < 0)
					return true;
				nEnd = szTemp.IndexOf(">", nEnd);
				if(nEnd < 0)
					return false;
				
			}
			else
			{
				nStart = szTemp.IndexOf(" ");
				if(nStart < 0)
				{
					return false;
				}
				szTemp = szTemp.Substring(1, nStart - 1);
				m_szTagName = szTemp;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Chooses the name in steps: a NAME attribute in any case, then a listed field-name
		/// attribute, then any attribute containing NAME, then the collected attribute values. For
		/// &lt;a name="Foo"&gt;, IndexOf(" NAME=") plus 6 lands on the opening quote and the next
		/// quote closes it, giving Foo. Positions come from the upper-case copy but the substring
		/// comes from the original, which keeps the value's case.
		/// </summary>
		internal void GetElementName()
		{
			const int NUMBER_OF_NAMES = 5;
			int nStart, nEnd, x;
			bool bFlag = false;
			string szName, szTempNode;

			szTempNode = m_szCurrentNode.ToUpper();

			if(szTempNode.Contains(" NAME="))
			{
				nStart = szTempNode.IndexOf(" NAME=") + 6;
				nEnd = m_szCurrentNode.IndexOf("\"", nStart + 1);
				if(nEnd < 0)
					nEnd = m_szCurrentNode.IndexOf("'", nStart + 1);
				if(nEnd < 0)
					return;
				szName = m_szCurrentNode.Substring(nStart + 1, nEnd - nStart - 1);
				m_szElementName = szName;
				return;
			}

			if(szTempNode.Contains(" NAME ="))
			{
				nStart = szTempNode.IndexOf(" NAME =") + 7;
				nEnd = m_szCurrentNode.IndexOf("\"", nStart + 1);
				if(nEnd < 0)
					nEnd = m_szCurrentNode.IndexOf("'", nStart + 1);
				if(nEnd < 0)
					return;
				szName = m_szCurrentNode.Substring(nStart + 1, nEnd - nStart - 1);
				m_szElementName = szName;
				return;
			}

			if(szTempNode.Contains("NAME"))
			{
				// Reads the static list by index up to five, so an XMLProcessor must have been
				// constructed before any node is named.
				for(x = 0; x < NUMBER_OF_NAMES; x++)
				{
					if(szTempNode.Contains(XMLProcessor.m_arrListOfFieldNames[x]))
					{
						bFlag = true;
						break;
					}
				}

				if(bFlag)
				{
					string szValue = XMLProcessor.m_arrListOfFieldNames[x];
					nStart = szTempNode.Contains(" " + szValue + " =") ? szTempNode.IndexOf(" " + szValue + " =") + szValue.Length + 3 : szTempNode.IndexOf(" " + szValue + "=") + szValue.Length + 2;
					nEnd = m_szCurrentNode.IndexOf("\"", nStart + 1);
					if(nEnd < 0)
						nEnd = m_szCurrentNode.IndexOf("'", nStart + 1);
					if(nEnd < 0)
						return;
					szName = m_szCurrentNode.Substring(nStart + 1, nEnd - nStart - 1);
					m_szElementName = szName;
					return;
				}

				// Fallback for other NAME attributes: with xname="v" the search starts two
				// characters past =, the quote found there ends the value, and the result is v.
				nStart = szTempNode.IndexOf("NAME");
				nEnd = szTempNode.IndexOf("=", nStart);
				nStart = szTempNode.IndexOf("\"", nEnd + 2);
				if(nStart < 0)
					nStart = szTempNode.IndexOf("'", nEnd + 2);
				if(nStart > -1)
				{
					szName = m_szCurrentNode.Substring(nEnd + 2, nStart - nEnd - 2);
					m_szElementName = szName;
					return;
				}
				return;
			}

			// Without any NAME text, the first non-empty attribute value becomes the name; if all
			// values are empty the first is used, and with no attributes ElementName is left
			// unchanged.
			if((nEnd = m_xmlProps.AttributeValues.Count) == 0)
				return;

			for(int y = 0; y < nEnd; y++)
			{
				if(((string)m_xmlProps.AttributeValues[y]) != "")
				{
					m_szElementName = (string)m_xmlProps.AttributeValues[y];
					bFlag = true;
					break;
				}
			}
			
			if(!bFlag)
			{
				m_szElementName = (string)m_xmlProps.AttributeValues[0];
			}
		}

		/// <summary>
		/// Removes every &lt;/ and &gt; from the node, so &lt;/a&gt; gives the tag name a, and
		/// clears ElementName; it returns false only when the node has no &gt;.
		/// </summary>
		internal bool NewEndElement()
		{
			int nIndex;
			string szTemp = m_szCurrentNode;

			nIndex = szTemp.IndexOf(">");
			if(nIndex < 0)
				return false;
			szTemp = szTemp.Replace("</", "");
			szTemp = szTemp.Replace(">", "");
			m_szTagName = szTemp;
			m_szElementName = "";
			return true;
		}

		/// <summary>
		/// Scans from a space to the next quote. The name is the text after the space up to two
		/// characters before the quote, which assumes = sits right before the quote. The value runs
		/// to the next quote. For &lt;a id="1" k="2"&gt; this adds (id, 1) then (k, 2), and it
		/// stops once a closing quote falls within the last two characters.
		/// </summary>
		internal void GetAttributes()
		{
			bool bFlag = false;
			string szName = "";
			string szValue = "";
			int nNameStart = 0, nNameEnd = 0;
			while(!bFlag)
			{
				nNameStart = m_szCurrentNode.IndexOf(" ", nNameStart);
				if(nNameStart < 0)
					return;
				nNameEnd = m_szCurrentNode.IndexOf("\"", nNameStart + 1);
				if(nNameEnd < 0)
					nNameEnd = m_szCurrentNode.IndexOf("'", nNameStart + 1);
				if(nNameEnd < 0)
					return;
				szName = m_szCurrentNode.Substring(nNameStart + 1, nNameEnd - nNameStart - 2).Trim();

				nNameStart = nNameEnd + 1;

				nNameEnd = m_szCurrentNode.IndexOf("\"", nNameStart);
				if(nNameEnd < 0)
					nNameEnd = m_szCurrentNode.IndexOf("'", nNameStart);
				if(nNameEnd < 0)
					return;
				szValue = m_szCurrentNode.Substring(nNameStart, nNameEnd - nNameStart).Trim();

				m_xmlProps.AddNewProperty(szName, szValue);
				nNameStart = nNameEnd + 1;
				if(nNameEnd >= m_szCurrentNode.Length - 2)
					return;
			}
		}
	}
}
