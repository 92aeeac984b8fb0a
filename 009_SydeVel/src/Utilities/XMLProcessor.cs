using System;
using System.IO;
using System.Collections;
using SydeVel.MetaModel;
using SydeVel.Associations;
using SydeVel.Logging;

namespace SydeVel.Utilities
{
    using SydeVel.Notifications;

	/// <summary>
	///   Handles the entity creation during the parsing of an XML file
	/// </summary>
	public class XMLProcessor
	{
        private Logger ErrorLogger = new Logger(typeof(XMLProcessor).ToString());
		internal const int NUMBER_OF_NAMES=5;
		internal int m_nParentID;
		internal int m_nElementID;
		/// <summary>
		/// Static array, refilled by each constructor and read by XMLParser.GetElementName; it must
		/// hold NUMBER_OF_NAMES entries.
		/// </summary>
		internal static string[] m_arrListOfFieldNames;

		internal string m_szFilename;
		internal ArrayList m_arrXMLData;
		internal string m_szXMLVersion;
		internal string m_szXMLEncoding;
		internal ArrayList m_arrXMLScanner;
		private IProcessingEvents CallerEvents;
		internal XMLParser m_objXMLScanner;
		internal DateTime dtStart;
		internal DateTime dtEnd;
		private string szMetadataCatalog;

		//******************************************************************
		public XMLProcessor(IProcessingEvents ICallerProcessingEvents, string MetadataCatalog)
		{
			m_arrListOfFieldNames= new string[]{"FIELDNAME","BUSINESSNAME","DBNAME",
								   "SOURCENAME","OBJECTNAME"};
			m_nParentID=0;
			m_nElementID=0;
			m_szFilename="";
			m_arrXMLData = new ArrayList();
			m_szXMLVersion="";
			m_szXMLEncoding="";
			m_arrXMLScanner = new ArrayList();
			m_objXMLScanner = new XMLParser();
            CallerEvents = ICallerProcessingEvents;
			szMetadataCatalog=MetadataCatalog;
		}
		//******************************************************************
		private void ReplaceGTLT()
		{
			int nLine;
			int nEnd=0;
			int nStart=0;
			int nSize = m_arrXMLData.Count;
			string szTemp;
			string szCompLine="";
			ArrayList arrTemp = new ArrayList();
			
			for(nLine=0;nLine<nSize;nLine++)
			{
				//***************************************************************
				//Clear text between > and <
				nEnd=0;
				// Starting value 2 with nEnd at 0 lets the loop run its first pass.
				nStart=2;
				szTemp=(string)m_arrXMLData[nLine];
				while(nStart>nEnd+1)
				{
					if (szTemp=="")
						break;
					nEnd=szTemp.IndexOf('>',nEnd+1);
					if (nEnd<0) break;
					
					nStart=szTemp.IndexOf('<',nEnd);

					if (nStart>nEnd+1) 
					{
						szTemp=szTemp.Remove(nEnd+1,nStart-nEnd-1);
					}
				}
				//***************************************************************

				nEnd=0;
				nStart=0;
				if (szTemp.Contains("><"))
				{
					for(;;)
					{
						try
						{
							nEnd = szTemp.IndexOf("><",nStart);
							if (nEnd <0) break;
							// Cuts up to and including '>': for "<a><b>" with start 0 and end 2
							// this gives "<a>", and the next piece starts at '<'.
							szCompLine=szTemp.Substring(nStart,nEnd-(nStart-1));
							arrTemp.Add(szCompLine); //Clean up missing GT/LT
							nStart=nEnd+1;
							if (nStart>szTemp.Length)
								break;
						}
						catch(Exception ex)
						{
							CallerEvents.cRaiseErrorEvent(ex.Message,0,ex.TargetSite.ToString());
							break;
						}
					}
					if (nStart < szTemp.Length)
						arrTemp.Add(szTemp.Substring(nStart)); //Keep the last node of the line
				}
				else 
				{
					arrTemp.Add(szTemp);
				}
			}

			m_arrXMLData.Clear(); //Now remove all old XML data.
			m_arrXMLData = arrTemp;
		}
		//*****************************************************************************
		private int CheckForCompleteNode(int nCurrentPos)
		{
			string szLine;
			int nRetVal;
			
			string szCompLine;

			m_objXMLScanner.CurrentNode = m_objXMLScanner.CurrentNode.TrimStart(new char[]{' ','\t'});
			m_objXMLScanner.CurrentNode = m_objXMLScanner.CurrentNode.TrimEnd(new char[]{' ','\t'});

			if(m_objXMLScanner.CurrentNode.Length<1) return 0;

			szCompLine = m_objXMLScanner.CurrentNode;
			szLine="";

			bool bGTMissing=false;
			if (szCompLine.Contains(">")) bGTMissing=true;
			if (szCompLine.EndsWith(">")) //Is Node Complete?
			{
				return 0;
			}
			else
			{
				for(nRetVal=1;nRetVal+nCurrentPos<m_arrXMLData.Count;nRetVal++)
				{
					// Reads relative to nCurrentPos, bounded by the list count.
					szLine=(string)m_arrXMLData[nRetVal+nCurrentPos];
					szLine=szLine.TrimStart(new char[]{' ','\t'});
					
					if (szLine.StartsWith("</") && !szCompLine.Contains("<") && !szCompLine.Contains(">"))
					{	//If XML file is corrupt......do not add.
						m_objXMLScanner.CurrentNode = szLine; //Set Node to this line.
						// The caller's own increment steps past this closing line, which
						// becomes the current node.
						return nRetVal; //Return Line Number
					}

					if (szLine.StartsWith("<"))
					{
						if(bGTMissing)
						{
							bGTMissing=false;
							if (szLine.EndsWith(">"))
							{
								m_objXMLScanner.CurrentNode+=" "+szLine;
								return nRetVal;
							}
						}
						else
							return -1; //Node not complete
					}
					else
					{
						if (szLine.EndsWith(">"))
						{
							m_objXMLScanner.CurrentNode+=" "+szLine;
							return nRetVal;
						}
					}
				}
				//If we are here there has been some problem.
				return -1; //Error
			}
		}
		
		//..................................................................
		public ArrayList StartXMLProcessing(string szFilename)
		{
			dtStart = DateTime.Now;
			m_szFilename = szFilename;

			if(m_objXMLScanner.GetXMLDataFromFile(m_arrXMLData,szFilename)!="")
			{
				CallerEvents.cRaiseErrorEvent("Unable to get XML Data from file",0,"GetXMLDataFromFile");
				return m_arrXMLScanner;
			}
			else
			{
				if (!m_objXMLScanner.GetVersionAndCoding((string)m_arrXMLData[0],ref m_szXMLVersion,ref m_szXMLEncoding))
				{
					CallerEvents.cRaiseErrorEvent("Invalid Encoding",0,"GetVersionAndCoding");
				}
		
				//Clean up stange GT and LT syntax
				ReplaceGTLT(); //Replace Instances of >< to GT LT

				try
				{
					ParseFile(szFilename);
				}
				catch(Exception ex)
				{
					CallerEvents.cRaiseErrorEvent(ex.Message,0,"ParseFile");
					return m_arrXMLScanner;
				}

				return m_arrXMLScanner;
			}
		}
		//** Private functions ***********************************************8
		private void ParseFile(string szFilename)
		{
			int nLength;
			int nLinesSkiped=0;
			int nLineNumber;
			int i;
			bool bSameLine=false;
			bool bComment = false;
			string szTemp;

			ArrayList arrParseFile = new ArrayList();
			ArrayList XMLTags = new ArrayList();
			XMLTags.Add(szMetadataCatalog);  //Original Catalog Name

			ArrayList arrParseErrors = new ArrayList();
			ArrayList arrParseErrorsLineNo = new ArrayList(); 

			bool bDuplicateTag=false;

			//Progress Indicator Memebers
			bool bExact=false;
			double dCurrent=0;
			double dResult =0;
			double dDone=0;
			double dLeft=0;

			nLength = m_arrXMLData.Count;
			// For more than 100 lines, one percent is added for every nLength/100 lines; otherwise
			// 100/nLength percent is added per line. For 50 lines that is 2 percent per line.
			if (nLength > 100)
			{
				dLeft=(double)nLength;
				dResult = (double)dLeft/100;
			}
			else
			{
				dCurrent=(double)nLength;
				dResult = (double)100/dCurrent;
				bExact=true;
			}

			CallerEvents.ProgressMessageEvent("Parsing XML File "+ szFilename+"....");
			
			for (i=1;i<nLength;i++)
			{
				m_objXMLScanner.CurrentNode = (string)m_arrXMLData[i];

				if (m_objXMLScanner.CurrentNode.Length == 0) continue;

				// Must run before classification, because it may merge later lines into
				// CurrentNode.
				nLinesSkiped=CheckForCompleteNode(i);
				if (nLinesSkiped == -1)
				{
					CallerEvents.cRaiseErrorEvent("Skipped Incomplete Node - " + m_objXMLScanner.CurrentNode, 0, "ParseFile");
					continue;
				}

				m_objXMLScanner.ParentID = m_nParentID;
				m_objXMLScanner.ElementID = m_nElementID;
				m_objXMLScanner.ParentName = (string)XMLTags[XMLTags.Count -1]; //Default to Original Name import
				switch(m_objXMLScanner.GetTypeOfNode(m_objXMLScanner.CurrentNode, ref bComment))
				{
					case XMLParser.NodeType.START_ELEMENT_NO_ATTRIBUTES:
						m_objXMLScanner.NewStartElement(false);
						arrParseFile.Add(m_objXMLScanner.TagName);
						XMLTags.Add(m_objXMLScanner.ElementName);
						m_nParentID++;
						m_nElementID++;
						break;
					case XMLParser.NodeType.START_ELEMENT_WITH_ATTRIBUTES:
						m_objXMLScanner.NewStartElement(true);
						m_objXMLScanner.GetAttributes();
						m_objXMLScanner.GetElementName();
						arrParseFile.Add(m_objXMLScanner.TagName);
						XMLTags.Add(m_objXMLScanner.ElementName);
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
						// A node that opens and closes on one line raises the parent count only
						// for the node being recorded; it is undone after the node is added.
						m_nParentID++; //Parent Temporarily
						m_nElementID++;
						bDuplicateTag=true;
						break;
					case XMLParser.NodeType.START_AND_END_WITH_ATTRIBUTES: 
						m_objXMLScanner.NewStartElement(true);
						m_objXMLScanner.GetAttributes();
						m_objXMLScanner.GetElementName();
						m_nParentID++; //Parent Temporarily
						m_nElementID++;
						bDuplicateTag=true;
						break; 
					case XMLParser.NodeType.END_ELEMENT:
						if (!m_objXMLScanner.NewEndElement()) //Adjust tags as needed
							bSameLine = true;
						else
						{
							//Check for ordering errors....account for same line Errors....
							int k=1;
							while (k>0)
							{
								szTemp=m_objXMLScanner.TagName;
								// The loop pops entries until it finds the matching tag, and logs
								// every unmatched one as an error. If none match it ends once the
								// stack is empty, since k becomes 0.
								k=arrParseFile.Count;
								if (arrParseFile.Count>0)
								{
									if ((string)arrParseFile[k-1]==szTemp)
									{
										arrParseFile.RemoveAt(k-1);		
										// Index k, not k-1, because XMLTags keeps the catalog name
										// at position 0.
										XMLTags.RemoveAt(k);
										m_nParentID--;
										break;		
									}
									else
									{
										//The node has not been matched during parsing or Dublicate Tag has just begun.
										arrParseErrors.Add(m_objXMLScanner); //Add Error into array list
										arrParseErrorsLineNo.Add(i);
										arrParseFile.RemoveAt(k-1);
										//Remove Tags which do not match from tags list.
										XMLTags.RemoveAt(k-1);
									}
								}
							}
							m_nElementID++;
							bSameLine=true;
						}
						break;
					case XMLParser.NodeType.COMMENT:
						if (bComment)
						{
							//Skip all the lines in the Comment
							bComment=false;
							nLineNumber=0;
							for(int j=i+1;j<nLength;j++)
							{
								szTemp=(string)m_arrXMLData[j];
								if(szTemp.Contains("-->")==true) //It contains a comment end delimiter
								{
									// This leaves i at the line that closes the comment; the
									// loop's own increment then moves past it.
									for(int nPos=i;nPos<j;nPos++) //Get the line number of the End delimiter
									{
										nLineNumber++;//Index of the line position.
									}
									
									i=i+nLineNumber; //Assign the index to the end of the comment block.
									
									bSameLine=true;
									break;
								}
							}
						}
						else
							bSameLine=true;
						break;
					case XMLParser.NodeType.INVALID_TYPE:
						bSameLine=true;
						break;
				}

				//Update Progress UI
				if (bExact)
				{
					dDone=dDone+dResult;
					if (dDone > 100) dDone = 100;
				} 
				else
				{
					dCurrent = dCurrent +1;
					if (dCurrent > dResult)
					{
						dDone = dDone + 1;
						if (dDone > 100) dDone = 100;
						dCurrent = dCurrent - dResult;
					}
				}

				if (bSameLine) //It only contains comments, etc. Not complete node.
					bSameLine = false;
				else
				{
					// The same object is not reused, because a new one is created below for every
					// line.
					m_arrXMLScanner.Add(m_objXMLScanner); //Add ObjectType to ArrayList
				}

				// Skips the lines that CheckForCompleteNode merged into this node.
				if (nLinesSkiped >0) i=i+nLinesSkiped;
				if (bDuplicateTag)//To catch certain elements with duplicate tags to be moved to start tags.
				{
					bDuplicateTag=false;
					m_nParentID--;//Reset ParentID.
				}

				m_objXMLScanner = new XMLParser();

			}//for end

			int nSize=m_arrXMLScanner.Count; //End of Processing
			if (arrParseErrors.Count > 0)
			{
				string szMsg;
				szMsg = "There were " + arrParseErrors.Count + " node errors out of " + nSize + " total nodes.\n The tags in error were:\n";
				for(int j=0;j<arrParseErrors.Count;j++)
				{
					m_objXMLScanner=(XMLParser)arrParseErrors[j];		
					// szMsg is overwritten on each pass and is not passed on anywhere.
					szMsg="Tag = " + m_objXMLScanner.TagName + " ParentID = " +
						m_objXMLScanner.ParentID + "Element Number = " + 
						m_objXMLScanner.ElementID + "LineNumber = " + arrParseErrorsLineNo[j];
				}
			}

			dtEnd = DateTime.Now;
			TimeSpan ts = dtEnd.Subtract(dtStart);
		}//End of method
	}
}
