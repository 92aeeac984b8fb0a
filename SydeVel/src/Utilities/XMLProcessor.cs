#define CATALOG_DEBUG

namespace SydeVel.Utilities
{
	using System;
	using System.Collections;
	using SydeVel.API;
	using SydeVel.Notifications;
	using SydeVel.Logging;

	public class XMLProcessor
	{
		private Logger ErrorLogger = new Logger(typeof(XMLProcessor).ToString());

		internal const int NUMBER_OF_NAMES = 5;
		internal int m_nParentID;
		internal int m_nElementID;
		internal static string[] m_arrListOfFieldNames;
		internal string m_szFilename;							// Absolute path to xml file

		internal ArrayList m_arrXMLData;			// This will be an equivalent of the XML file, 
		internal string m_szXMLVersion;			// will hold just the version
		internal string m_szXMLEncoding;		// will hold just the encoding
		internal ArrayList m_arrXMLScanner;		// This will hold the processed XML DATA
		private IProcessingEvents CallerEvents;

		internal XMLParser m_objXMLScanner;

		internal DateTime dtStart;
		internal DateTime dtEnd;

		private string szMetadataCatalog;

		public XMLProcessor(IProcessingEvents ICallerProcessingEvents, string MetadataCatalog)
		{
			m_arrListOfFieldNames = new string[NUMBER_OF_NAMES] {"FIELDNAME", "BUSINESSNAME", "DBNAME", "SOURCENAME", "OBJECTNAME"};
			m_nParentID = 0;
			m_nElementID = 0;
			m_szFilename = "";

			m_arrXMLData = new ArrayList();
			m_szXMLVersion = "";
			m_szXMLEncoding = "";
			m_arrXMLScanner = new ArrayList();
			m_objXMLScanner = new XMLParser();
			CallerEvents = ICallerProcessingEvents;
			szMetadataCatalog = MetadataCatalog;
		}

		private void ReplaceGTLT()
		{
			int nIndex, nMyIndex = 0, nDataPos = 0;
			int x = m_arrXMLData.Count;
			string szTemp;
			string szBuild = "";
			ArrayList arrOtherData = new ArrayList();

			for(int y = 0; y < x; y++)
			{
				nMyIndex = 0;
				nDataPos = 2;
				szTemp = (string) m_arrXMLData[y];

				while(nDataPos > nMyIndex + 1)
				{
					if(szTemp == "")
					{
						break;
					}
					
					nMyIndex = szTemp.IndexOf('>', nMyIndex + 1);
					if(nMyIndex < 0)
					{
						break;
					}

					nDataPos = szTemp.IndexOf('<', nMyIndex);

					if(nDataPos > nMyIndex + 1)
					{
						szTemp = szTemp.Remove(nMyIndex + 1, nDataPos - nMyIndex - 1); 
					}
				}

				nMyIndex = 0;
				nDataPos = 0;

				if(szTemp.Contains("><"))
				{
					while(true)
					{
						try
						{
							nIndex = szTemp.IndexOf("><", nDataPos);
							if(nIndex < 0)
							{
								break;
							}
							szBuild = szTemp.Substring(nDataPos, nIndex - (nDataPos - 1));
							arrOtherData.Add(szBuild);
							nDataPos = nIndex + 1;
							if(nDataPos > szTemp.Length)
							{
								break;
							}
						}
						catch (System.Exception err)
						{
							CallerEvents.cRaiseErrorEvent(err.Message, 0, err.TargetSite.ToString());
							break;
						}
					}
				}
				else
				{
					arrOtherData.Add(szTemp);
				}
			}
			m_arrXMLData.Clear();
			m_arrXMLData = arrOtherData;
		}

		private int CheckForCompleteNode(int nCurrentPos)
		{
			// Since for RSS Files some nodes might end up with a '<' or a '>' as part of the expression, we need to be sure those do not mess with the parser
			m_objXMLScanner.CurrentNode = m_objXMLScanner.CurrentNode.TrimStart(new char[] {' ', '\t'});
			m_objXMLScanner.CurrentNode = m_objXMLScanner.CurrentNode.TrimEnd(new char[] {' ', '\t'});
			
			if(m_objXMLScanner.CurrentNode.Length < 1)
				return 0;

			string szBuild = m_objXMLScanner.CurrentNode;
			string szTemp = "";
			bool bFlag = false;

			if(szBuild.Contains(">"))
				bFlag = true;

			if(szBuild.EndsWith(">"))
			{
				return 0;
			}
			
			for(int x = 1; x + nCurrentPos < m_arrXMLData.Count; x++)
			{
				szTemp = (string) m_arrXMLData[(x + nCurrentPos)];
				szTemp = szTemp.TrimStart(new char[] {' ', '\t'});

				if(szTemp.StartsWith("</") && !szBuild.Contains("<") && !szBuild.Contains(">"))
				{
					m_objXMLScanner.CurrentNode = szTemp;
					return x;
				}

				if(szTemp.StartsWith("<"))
				{
					if(bFlag)
					{
						bFlag = false;
						if(szTemp.EndsWith(">"))
						{
							m_objXMLScanner.CurrentNode += " " + szTemp;
							return x;
						}
					}
					else
					{
						return -1;
					}
				}
				else
				{
					if(szTemp.EndsWith(">"))
					{
						m_objXMLScanner.CurrentNode += " " + szTemp;
						return x;
					}
				}
			}
			return -1;
		}

		public ArrayList StartXMLProcessing(string szFilename)
		{
			dtStart = System.DateTime.Now;
			m_szFilename = szFilename;
			if(m_objXMLScanner.GetXMLDataFromFile(m_arrXMLData, szFilename) != "")
			{
				CallerEvents.cRaiseErrorEvent("Unable to get XML Data from file", 0, "GetXMLDataFromFile");
				return	m_arrXMLScanner;
			}

			if(!m_objXMLScanner.GetVersionAndCoding((string)m_arrXMLData[0], ref m_szXMLVersion, ref m_szXMLEncoding))
			{
				CallerEvents.cRaiseErrorEvent("Invalid Encoding", 0, "GetVersionAndCoding");
			}
			ReplaceGTLT();
			try
			{
				ParseFile(szFilename);
			}
			catch(System.Exception err)
			{
				CallerEvents.cRaiseErrorEvent(err.Message, 0, "ParseFile");
			}

			return m_arrXMLScanner;
		}

		private void ParseFile(string szFilename)
		{
			int nIndex;
			int nXMLSize = m_arrXMLData.Count;
			bool bComplete = false, bSkip = false, bFindEndOfComment = false;
			ArrayList arrXMLMetadataStack = new ArrayList();
			ArrayList arrXMLNameStack = new ArrayList();
			ArrayList arrXMLBadNodes = new ArrayList();
			ArrayList arrXMLNamedBadNodePos = new ArrayList();
			arrXMLNameStack.Add(szMetadataCatalog);
			bool bFasterMethod = false;
			double nUnitProgress = 0;
			double dblDisplayProgress = 0;
			double nProgressWhole = 0;
			double nProgressCount = 0;

			if(nXMLSize > 100)
			{
				nUnitProgress = nXMLSize/100.0;
			}
			else
			{
				dblDisplayProgress = 100.0/nXMLSize;
				bFasterMethod = true;
			}

			CallerEvents.ProgressMessageEvent("Parsing XML File " + szFilename + "....");

			for(nIndex = 1; nIndex < nXMLSize; nIndex++)
			{
				m_objXMLScanner.CurrentNode = (string) m_arrXMLData[nIndex];
				if(m_objXMLScanner.CurrentNode.Length == 0)
				{
					continue;
				}

				int nMoreNodes = CheckForCompleteNode(nIndex);
				if(nMoreNodes == -1)
				{
					CallerEvents.cRaiseErrorEvent("Skipped Incomplete Node - " + m_objXMLScanner.CurrentNode, 0, "ParseFile");
					continue;
				}

				m_objXMLScanner.ParentID = m_nParentID;
				m_objXMLScanner.ElementID = m_nElementID;
				m_objXMLScanner.ParentName = (string) arrXMLNameStack[(arrXMLNameStack.Count) - 1];
				
				switch(m_objXMLScanner.GetTypeOfNode(m_objXMLScanner.CurrentNode, ref bFindEndOfComment))
				{
				case XMLParser.NodeType.START_ELEMENT_NO_ATTRIBUTES:
					m_objXMLScanner.NewStartElement(false);
					arrXMLMetadataStack.Add(m_objXMLScanner.TagName);
					arrXMLNameStack.Add(m_objXMLScanner.ElementName);
					m_nParentID++;
					m_nElementID++;
					break;

				case XMLParser.NodeType.START_ELEMENT_WITH_ATTRIBUTES:
					m_objXMLScanner.NewStartElement(true);
					m_objXMLScanner.GetAttributes();
					m_objXMLScanner.GetElementName();
					arrXMLMetadataStack.Add(m_objXMLScanner.TagName);
					arrXMLNameStack.Add(m_objXMLScanner.ElementName);
					m_nParentID++;
					m_nElementID++;
					break;

				case XMLParser.NodeType.ELEMENT_WITH_ATTRIBUTES:
					m_objXMLScanner.NewStartElement(true);
					m_objXMLScanner.GetAttributes();
					m_objXMLScanner.GetElementName();
					m_nElementID++;
					break;

				case XMLParser.NodeType.START_AND_END_NO_ATTRIBUTES:
					m_objXMLScanner.NewStartElement(false);
					m_nParentID++;
					m_nElementID++;
					bSkip = true;
					break;

				case XMLParser.NodeType.START_AND_END_WITH_ATTRIBUTES:
					m_objXMLScanner.NewStartElement(true);
					m_objXMLScanner.GetAttributes();
					m_objXMLScanner.GetElementName();
					m_nParentID++;
					m_nElementID++;
					bSkip = true;
					break;

				case XMLParser.NodeType.END_ELEMENT:
					if(!m_objXMLScanner.NewEndElement())
					{
						bComplete = true;
					}
					else
					{
						int nElementListCount = 1;

						while(nElementListCount > 0)
						{
							string szTagName = m_objXMLScanner.TagName;

							nElementListCount = arrXMLMetadataStack.Count;
							if(arrXMLMetadataStack.Count > 0)
							{
								if((string) arrXMLMetadataStack[nElementListCount - 1] == szTagName)
								{
									arrXMLMetadataStack.RemoveAt(nElementListCount - 1);
									arrXMLNameStack.RemoveAt(nElementListCount);
									m_nParentID--;
									break;
								}
								arrXMLBadNodes.Add(m_objXMLScanner);
								arrXMLNamedBadNodePos.Add(nIndex);
								arrXMLMetadataStack.RemoveAt(nElementListCount - 1);
								arrXMLNameStack.RemoveAt(nElementListCount);
							}
						}
						m_nElementID++;
						bComplete = true;
					}
					break;

				case XMLParser.NodeType.COMMENT:
					// A comment may span several lines, so skip ahead to the line that closes it.
					if(bFindEndOfComment)
					{
						bFindEndOfComment = false;
						int nSkippedLines = 0;
						for( int ctr = nIndex + 1 ; ctr < nXMLSize ; ctr++ )
						{
							string CommentCheck = (string) m_arrXMLData[ctr];
							if(CommentCheck.Contains("-->"))
							{
								for( int i = nIndex ; i < ctr ; i++ )
								{
									nSkippedLines++;
								}
								nIndex += nSkippedLines;
								bComplete = true;
								break;
							}
						}
					}
					else
					{
						bComplete = true;
					}
					break;

				case XMLParser.NodeType.INVALID_TYPE:
					bComplete = true;
					break;

				default:
					break;
				}

				if(bFasterMethod)
				{
					nProgressWhole += dblDisplayProgress;
					if(nProgressWhole > 100)
						nProgressWhole = 100;
				}
				else
				{
					nProgressCount++;
					if(nProgressCount > nUnitProgress)
					{
						nProgressWhole += 1;
						if(nProgressWhole > 100)
							nProgressWhole= 100;
						nProgressCount -= nUnitProgress;
					}
				}

				if(bComplete)
				{
					bComplete = false;
				}
				else
				{
					m_arrXMLScanner.Add(m_objXMLScanner);
				}

				// This is needed to handle the skipped lines - when the above data exists, the index will
				//  be set to the width of the skip plus our current index.
				if(nMoreNodes>0)
					nIndex += nMoreNodes;

				if(bSkip)
				{
					bSkip = false;
					m_nParentID--;
				}
				m_objXMLScanner = new XMLParser();
			}

			#region debugging code
#if CATALOG_DEBUG
			if(arrXMLBadNodes.Count > 0)
			{
				string szMessage = "There were " + arrXMLBadNodes.Count + " node errors out of " + m_arrXMLScanner.Count + " total nodes.\n The tags in error were:\n";
				string szString = "";
				for(nIndex = 0; nIndex < arrXMLBadNodes.Count; nIndex++)
				{
					m_objXMLScanner = (XMLParser) arrXMLBadNodes[nIndex];
					szString = "Tag = " + m_objXMLScanner.TagName + " ParentID = " + m_objXMLScanner.ParentID + "Element Number = " + m_objXMLScanner.ElementID + "LineNumber = " + arrXMLNamedBadNodePos[nIndex];
				}
			}
#endif
			#endregion // debugging code

			dtEnd = System.DateTime.Now;
			TimeSpan ts = dtEnd.Subtract(dtStart);
		}
	}
}
