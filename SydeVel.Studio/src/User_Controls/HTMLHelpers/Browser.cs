/*
 * Renders repository metadata as HTML in two ways: a read-only dialog describing one property, and
 * a full object page built from an HTML template on disk. Both fill a fixed layout by replacing
 * named placeholder tokens with values and with lookups made through the shared Repository
 * instance. The two public ShowPropertyViewer overloads both call one private builder, which picks
 * the layout by property type and opens a TextEdit dialog. ShowObjectDetailsHTML sorts an object's
 * non-deleted properties into sections, writes the finished page to a temporary file in the
 * include folder, points the given editor at that file and then deletes it.
 */
using System;
using SydeVel.MetaModel;
using System.Security.Principal;
using SydeVel.ApplicationFramework;
using System.IO;
using System.Windows.Forms;
using SydeVel.API;


namespace SydeVel.Studio.User_Controls.HTMLHelpers
{
	/// <summary>
	/// Its only field is the repository handle, and each call builds its HTML from scratch, so one
	/// instance can serve repeated calls.
	/// </summary>
	internal class Browser
	{
 		/// <summary>
 		/// Shared by every lookup in this class: custom property descriptions and types, object
 		/// types, metadata objects, catalogs and sources, each fetched by a name or an integer ID.
 		/// </summary>
 		Repository REPOS = new Repository();

 

 
  
 
		/// <summary>
		/// Entry point for a custom property: it unwraps the inner Property and passes the custom
		/// type's name along, so a UserDefined property is labelled with that type name in the
		/// dialog. oCustomProperty is dereferenced here, before the builder's try block, so a null
		/// argument throws to the caller.
		/// </summary>
		public void ShowPropertyViewer(MetadataObject MetadataObject, CustomProperty oCustomProperty, System.Windows.Forms.IWin32Window owner )
		{

			ShowPropertyViewer2(MetadataObject, oCustomProperty.property, owner,oCustomProperty.CustomPropertyType.ToString());


			
		
			
		}


		/// <summary>
		/// Entry point for a plain property. It passes null as the custom type name, so a
		/// UserDefined property shown through this overload gets a type label ending in a bare dot,
		/// because concatenating null in C# adds nothing.
		/// </summary>
		public void ShowPropertyViewer(MetadataObject MetadataObject, Property oProperty, System.Windows.Forms.IWin32Window owner)
		{

			ShowPropertyViewer2(MetadataObject, oProperty, owner, null);


		}

		/// <summary>
		/// Builds the HTML for one property and shows it modally in a read-only TextEdit dialog
		/// owned by owner. The layout holds five tokens, and each case of the switch replaces them
		/// before appending extra type-specific text after the table. Any exception raised while
		/// building or showing is caught and dropped, so in that case the caller gets no dialog and
		/// no signal.
		/// </summary>
		private void ShowPropertyViewer2(MetadataObject MetadataObject, Property oProperty, System.Windows.Forms.IWin32Window owner, string CustomPropertyType)
		{


			// The type is captured once, before the branches below run, and the switch chooses its
			// layout from this copy.
			PropertyTypes thetype = 0;
			thetype = oProperty.PropertyType;

			try
			{
				string MetadataLayout = "" ; 

				// One table of label/value rows framed by two horizontal rules. The *_Holder words
				// are plain text tokens that the switch swaps for values with string.Replace, so
				// each token must appear here spelled exactly as in those Replace calls.
				MetadataLayout = "<BODY contentEditable=false style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>"  +

				"<TABLE bgcolor=#EBF3FE width=100% align=center borderwidth=0 rowspan=0 cellpadding=1  cellspacing=0 colspan=0 collpadding=0 border=0>" +
   
				"<TR bgcolor=white><TD colspan=3><HR color=#b0d1e9 SIZE=1></TD></TR>" +
  
				"<TR>" +
				"<TD valign=top   style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>"+
				"<B>Property Type: </B>" +
				"</TD>" +
				"<TD width=5 valign=top></TD>" +
				"<TD valign=top  style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"PropertyType_Holder<BR>" +
				
  
				"</td>" +
				"</tr>" +  

	
				
				
				"<TR>" +
				"<TD  valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"<B>Property Description: </B>" +
				"</TD>" +
				"<TD width=5 valign=top></TD>" +
				"<TD valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"PropertyMetadataDescription_Holder</td>" +
				
				"</tr>" +

				"<TR>" +
				"<TD valign=top >" +
				"&nbsp;</TD>" +
				"<TD width=5 valign=top >&nbsp;</TD>" +
				"<TD valign=top>" +
				"&nbsp;</td>" +
				
				"</tr>" +

				"<TR>" +
				"<TD  valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"<B>Last Updated: </B>" +
				"</TD>" +
				"<TD width=5 valign=top></TD>" +
				"<TD valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"LastUpdated_Holder</td>" +
				"</tr>" +

				"<TR>" +
				"<TD  valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"<B>Changed By: </B>" +
				"</TD>" +
				"<TD width=5 valign=top></TD>" +
				"<TD valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"ChangedBy_Holder</td>" +
				"</tr>" +

				"<TR>" +
				"<TD  valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"<B>Repository ID - GUID: </B>" +
				"</TD>" +
				"<TD width=5 valign=top></TD>" +
				"<TD valign=top style='FONT-WEIGHT: normal; FONT-SIZE: xx-small; FONT-FAMILY: Verdana'>" +
				"GUID_Holder</td>" +
				"</tr>" +

  
  

				

				"<TR bgcolor=white><TD colspan=3><HR color=#b0d1e9 SIZE=1></TD></TR>"+
  
 
				"</TABLE></BODY>";


				//Get Property External Description
				string strpropdescr = REPOS.GetCustomPropertyMetadataDescription(oProperty.Name, MetadataObject.ObjectTypeID);
		
				// A null or empty description from the repository is replaced with a fixed
				// sentence, so a property lacking one still shows text in the description cell.
				if((strpropdescr == null) || (strpropdescr.Length <1))
				{
					strpropdescr = "This property does not have a Metadata Description Defined";
				}

				// Each backslash is doubled. Only the default branch of the switch uses this
				// value, and the built-in and keyword branches below overwrite it without any
				// doubling.
				strpropdescr = strpropdescr.Replace(@"\",@"\\");

				

				// For built-in properties the description comes from the property itself, or a
				// fixed label when that is null. The owning object's update time, editor, ID and
				// GUID are written onto oProperty, so the dialog shows the object's audit data.
				if(oProperty.PropertyType == PropertyTypes.BultInProperty)
				{
					strpropdescr = (oProperty.MetadataDescription != null) ? oProperty.MetadataDescription : "Built-In Property";
					oProperty.LastChanged = MetadataObject.LastUpdated;
					oProperty.ChangedBy = MetadataObject.ChangedBy;
					oProperty.ID = MetadataObject.ID;
					oProperty.GUID =MetadataObject.GUID;
				}

				// Keyword description and keyword comments each get a fixed explanatory sentence
				// and the same audit fields copied from the owning object as built-in properties.
				if (oProperty.PropertyType == PropertyTypes.KeywordDescription )
				{
					strpropdescr = "Keyword Description is used for fast keyword searching." ;
					oProperty.LastChanged = MetadataObject.LastUpdated;
					oProperty.ChangedBy = MetadataObject.ChangedBy;
					oProperty.ID = MetadataObject.ID;
					oProperty.GUID =MetadataObject.GUID;

				}

				if (oProperty.PropertyType == PropertyTypes.KeywordComments  )
				{
					strpropdescr = "Keyword Comments are extended comments used for keyword searching." ;
					oProperty.LastChanged = MetadataObject.LastUpdated;
					oProperty.ChangedBy = MetadataObject.ChangedBy;
					oProperty.ID = MetadataObject.ID;
					oProperty.GUID =MetadataObject.GUID;

				}

 
 
				// The dialog is created before the switch; each case sets its Text and LongText,
				// and it is shown once after the switch.
				SydeVel.Studio.Dialogs.TextEdit frm2 = new SydeVel.Studio.Dialogs.TextEdit();
				frm2.IsReadOnly = true;
				string LongText = "";




			
				// A null GUID becomes the literal text NULL, so the ID - GUID cell reads, for
				// example, 7 - NULL instead of ending after the dash.
				if (oProperty.GUID == null)
				{
					oProperty.GUID = "NULL";
				}
			
			// Every case fills all five tokens. The cases differ in what goes into the description
			// cell and in what is appended below the table.
			switch (thetype)

			{

				case PropertyTypes.LinkedDocument: 

				string [] args11;
				// A linked document's Value is pipe-separated, with the description first and the
				// location second. Split with a count of 5 yields at most five parts, the last
				// keeping any further pipes. For example, 'Design notes|docs/a.pdf' gives
				// args11[0] 'Design notes' and args11[1] 'docs/a.pdf'. A Value without a pipe
				// yields one element, so reading args11[1] throws and the outer catch ends the
				// call with no dialog.
				args11=(oProperty.Value).Split("|".ToCharArray(),5);
				MetadataLayout = MetadataLayout.Replace("PropertyType_Holder", thetype.ToString());
				MetadataLayout = MetadataLayout.Replace("PropertyMetadataDescription_Holder", args11[0]);
				MetadataLayout = MetadataLayout.Replace("LastUpdated_Holder", oProperty.LastChanged);
				MetadataLayout = MetadataLayout.Replace("ChangedBy_Holder",oProperty.ChangedBy);
				MetadataLayout = MetadataLayout.Replace("GUID_Holder",oProperty.ID.ToString() + " - "  + oProperty.GUID );

				LongText = MetadataLayout;


				// The location is appended after the layout's closing tags, behind a bold label.
				LongText = LongText + "<B>Location :</B> " +args11[1];

				frm2.LongText = LongText;
    			frm2.Text = "Property Name : " +  oProperty.Name;
					
					break;	
 
				// Source and target mappings store another metadata object's ID in Value. It is
				// trimmed and parsed as an Int32; non-numeric text throws, and so does a null
				// lookup result at its first member read, and the outer catch swallows both. The
				// fetched object's name, type, source, catalog, audit fields, description and
				// comments are listed below the table.
				case PropertyTypes.SourceMapping : 
				case PropertyTypes.TargetMapping:
					MetadataObject MetaObj;

 
					MetaObj = REPOS.GetMetadataObject(Convert.ToInt32(oProperty.Value.Trim()));

		

				MetadataLayout = MetadataLayout.Replace("PropertyType_Holder", thetype.ToString());


				// For mappings the description cell holds the property name, not a repository
				// description.
				MetadataLayout = MetadataLayout.Replace("PropertyMetadataDescription_Holder", oProperty.Name);
				MetadataLayout = MetadataLayout.Replace("LastUpdated_Holder", oProperty.LastChanged);
				MetadataLayout = MetadataLayout.Replace("ChangedBy_Holder",oProperty.ChangedBy);
				MetadataLayout = MetadataLayout.Replace("GUID_Holder",oProperty.ID.ToString() + " - "  + oProperty.GUID );

				LongText = MetadataLayout;

				LongText = LongText + "<B>Object Name: </B>" + MetaObj.Name+ "<BR><BR>";
				LongText = LongText + "<B>Object Type Name: </B>" + MetaObj.ObjectTypeName + "<BR>";
				LongText = LongText + "<B>Object Metadata Source: </B>" + MetaObj.MetadataSource + "<BR>";
				LongText = LongText + "<B>Object Metadata Catalog: </B>" + MetaObj.MetadataCatalog + "<BR>";
				LongText = LongText + "<B>Object Last Updated: </B>" + MetaObj.LastUpdated + "<BR>";
				LongText = LongText + "<B>Object Changed By: </B>" + MetaObj.ChangedBy + "<BR><BR>";
				LongText = LongText + "<B>Description: </B>" + MetaObj.Description + "<BR><BR>";
				LongText = LongText + "<B>Comments: </B>" + MetaObj.Comments + "<BR>";
					frm2.Text = "Property Name : " +  oProperty.Name;
					frm2.LongText = LongText;
    		
					break;	
 
				case PropertyTypes.MetadataBody:
					MetadataLayout = MetadataLayout.Replace("PropertyType_Holder", thetype.ToString());
					MetadataLayout = MetadataLayout.Replace("PropertyMetadataDescription_Holder", "Built in Metadata Body Property. The Metadata Body property describes the full text content of an object such as source code or the contents of a file.");
					MetadataLayout = MetadataLayout.Replace("LastUpdated_Holder", oProperty.LastChanged);
					MetadataLayout = MetadataLayout.Replace("ChangedBy_Holder",oProperty.ChangedBy);
					MetadataLayout = MetadataLayout.Replace("GUID_Holder",oProperty.ID.ToString() + " - "  + oProperty.GUID );

				




					LongText = MetadataLayout;
					LongText = LongText + oProperty.Value;
					// The body is appended as it stands, and then every CRLF in the whole string
					// becomes <BR>, so the body's line breaks show in HTML. Bare LF or CR breaks
					// are left untouched.
					frm2.LongText = LongText.Replace("\r\n","<BR>");
					frm2.Text = "Property Name : " +  oProperty.Name;
					break;
				default:
					// Only UserDefined properties get the custom type name after a dot: a custom
					// type named X shows as UserDefined.X.
					if(thetype == PropertyTypes.UserDefined)
					{
						MetadataLayout = MetadataLayout.Replace("PropertyType_Holder", thetype.ToString()+ "." + CustomPropertyType );
					}
					else
					{
						MetadataLayout = MetadataLayout.Replace("PropertyType_Holder", thetype.ToString());

					}

				

				

				// strpropdescr here is either the repository text with backslashes doubled, the
				// default sentence, or the fixed text set for built-in and keyword properties.
				MetadataLayout = MetadataLayout.Replace("PropertyMetadataDescription_Holder", strpropdescr);
				MetadataLayout = MetadataLayout.Replace("LastUpdated_Holder", oProperty.LastChanged);
				MetadataLayout = MetadataLayout.Replace("ChangedBy_Holder",oProperty.ChangedBy);
				MetadataLayout = MetadataLayout.Replace("GUID_Holder",oProperty.ID.ToString() + " - "  + oProperty.GUID );

				LongText = MetadataLayout;

				// Value is inserted as it stands, after a bold label and a line break.
				LongText = LongText + "<B>Property Value : </B><BR>" + oProperty.Value; 
				frm2.LongText = LongText;
				frm2.Text = "Property Name : " +  oProperty.Name;
					break;

			}
 
			
			

			

			// ShowDialog blocks until the user closes the form and keeps the dialog above owner.
			frm2.ShowDialog(owner);

 
			}

			catch (Exception)
			{
 			
			}
 
			

		}






		/// <summary>
		/// Fills an object page template and shows it in the given HTML editor. It returns false
		/// only when writing the temporary file raises an IOException; anything thrown before that
		/// point, such as a missing template or a failed lookup, reaches the caller. Each section
		/// follows one pattern: an outer *_HOLDER token in the template is replaced by section
		/// markup that contains an inner placeholder, and that placeholder is then replaced by the
		/// rows. When there are no rows, the outer token is replaced by an empty string and the
		/// section disappears.
		/// </summary>
		public bool ShowObjectDetailsHTML(MetadataObject oobject, SydeVel.HTMLEditor.Editor.HtmlEditorControl Editor)
		{

			StreamReader sr;

			// The web build reads a separate template. Both paths concatenate
			// Configuration.IncludeFolder directly with the file name, so the folder value has to
			// end with a path separator.
			if (GlobalSettings.IsWebVersion)
			{
				sr = new StreamReader(Configuration.IncludeFolder +"MetadataResultsHandler_ForWPF_.html");
			}
			else
			{
				sr = new StreamReader(Configuration.IncludeFolder + "MetadataResultsHandler.html");
			}

			
            
			string MetaData = sr.ReadToEnd();
			sr.Close();
			Random Randomvalue = new Random();

			// NextDouble lies in [0,1), so 26*NextDouble()+65 lies in [65,91), and Floor gives an
			// integer from 65 to 90. For 0.5 it gives 13+65 = 78, which names the temporary file
			// ObjectViewer_Temp_78.html.
			int RandomNumber = Convert.ToInt32(Math.Floor(26*Randomvalue.NextDouble() + 65));


			// The title joins source, catalog and name with dots: source Sales, catalog dbo and
			// name Orders give Sales.dbo.Orders.
			MetaData = MetaData.Replace("ObjectName_Holder",oobject.MetadataSource + "." + oobject.MetadataCatalog + "." + oobject.Name);
			MetaData = MetaData.Replace("TimeStamp_Holder",oobject.LastUpdated);
			MetaData = MetaData.Replace("UserName_Holder", oobject.ChangedBy);
			MetaData = MetaData.Replace("ObjectID_Holder",oobject.ID.ToString());
			MetaData = MetaData.Replace("ObjectGuid_Holder",oobject.GUID );

			string objTypeDesc = "";
			string objdesclayout = "";

			// The object's type is looked up by ID to build the type icon's tooltip: the type name
			// centred, when the type was last changed and by whom, and then its metadata
			// description.
			ObjectType objType = REPOS.GetObjectType(oobject.ObjectTypeID);
			objTypeDesc = objType.MetadataDescription;

			objdesclayout = "<Center><b>" + oobject.ObjectTypeName + "</b></Center><BR>";
			objdesclayout = objdesclayout + "<B>Type Last Changed : </B>" + objType.LastUpdated + "<BR>";
			objdesclayout = objdesclayout + "<B>Type Changed By : </B>" + objType.ChangedBy + "<BR>";
			objTypeDesc = objdesclayout + "<BR><B>Object Type Metadata Description : </B>" + objTypeDesc;






			// The tooltip text goes inside a single-quoted JavaScript string passed to escape(),
			// so each backslash is doubled: a path such as C:\data becomes C:\\data in the script
			// and reads back as C:\data.
			objTypeDesc = objTypeDesc.Replace(@"\",@"\\");




			// The icon's onmouseover sets width, colour, shadow, sticky and offset fields on the
			// element and returns the escaped description. The type name follows the link as
			// visible text.
			MetaData = MetaData.Replace("ObjectType_Holder", "<a href='#docu'<FONT face=Verdana color=#003366 size=1><img src=images\\icon_genericobj.gif border=0 onmouseover=" + '\"' + "this.T_WIDTH=300;this.T_BORDERCOLOR='#6699CC';this.T_SHADOCOLOR='#cccccc';this.T_SHADOWWIDTH=6;this.T_STICKY=1;this.T_OFFSETX=-5;this.T_OFFSETY=+1;return escape('" + objTypeDesc + "')" + '\"'+"></a>" + oobject.ObjectTypeName);

			

			MetaData = MetaData.Replace("MetadataSource_Holder",oobject.MetadataSource);
			MetaData = MetaData.Replace("MetadataCatalog_Holder",oobject.MetadataCatalog);
			MetaData = MetaData.Replace("MetadataCatalog_Holder",oobject.MetadataCatalog);
			MetaData = MetaData.Replace("Description_Holder",oobject.Description);
			MetaData = MetaData.Replace("Comments_Holder",oobject.Comments);
			MetaData = MetaData.Replace("ParentObject_Holder",oobject.Parent);


			// Standard-properties section: a collapsible block whose header span calls go with the
			// ids of the hidden span and the plus image. The table starts hidden with
			// display:none, and its rows go in at PROPERTY_PLACE_HOLDER.
			string Propsection = "<BR><table width='95%' border=0>";

			Propsection = Propsection + "<TR><TD>" ;
			Propsection = Propsection + "<TABLE align=center bgcolor=white border=0 cellPadding=0 cellSpacing=0 width='100%'  ><TR><TD class='bodytextsm'><span id='Span1'script language='javascript' onclick= go('tText1','IMG01') OnMouseOver=MouseOver('Span1') OnMouseOut=MouseOut('Span1')> <IMG src='images\\plus.gif' id=IMG01> <font color='#003366' face='Verdana' size='1'><img src=images\\props.ico><B> Source Properties:</B></TD></TR></span><tr><td class='bodytextsm'><span id='tText1' style='display: none' ><div align='left'><BR><BR>";
			Propsection = Propsection + "<TABLE id=\"TOrgProp\" class=\"sortable\"  width=\"100%\" align=center>" ; 
			Propsection = Propsection + "<TR>" ; 
			Propsection = Propsection + "<TH background=\"images\\greychrome.gif\"></TH>";

			Propsection = Propsection + "<TH background=\"images\\greychrome.gif\">Property Name</TH>";

			Propsection = Propsection + "<TH background=\"images\\greychrome.gif\">Property Value</TH>";
			Propsection = Propsection + "</TR>";


			
			
			
			Propsection = Propsection + "PROPERTY_PLACE_HOLDER";
			Propsection = Propsection + "</tr></tbody></TABLE>";
			Propsection = Propsection + "</TD></TR></TABLE>";
			Propsection = Propsection + "</TD></TR></TABLE>";

			string Propsection2 = "";

			// Alternate flips before each row is written, so the first row gets the alternateRow
			// class and the rows stripe from there.
			bool Alternate = false;
			string PropDescVar = String.Empty;
			string PropDescVar2 = String.Empty; 

			string propdescription = "";

			// Only types outside the user-defined, linked-document, body and four mapping kinds
			// reach this table. The later sections show those kinds, or in the case of the body, a
			// link to it.
			foreach (Property oProperty in oobject.PropertyCollection)
			{
				if (oProperty.Deleted) continue;	// a removed property is not shown
				if (
						(oProperty.PropertyType != PropertyTypes.UserDefined) 
						&&
						(oProperty.PropertyType != PropertyTypes.LinkedDocument) 
						&&
						(oProperty.PropertyType != PropertyTypes.MetadataBody) 
						&&
						(oProperty.PropertyType != PropertyTypes.SourceMapping ) 
						&&
						(oProperty.PropertyType != PropertyTypes.TargetMapping) 
						&&
						(oProperty.PropertyType != PropertyTypes.CatalogMapping) 
						&&
						(oProperty.PropertyType != PropertyTypes.MetadataSourceMapping) 
					)
				{

					Alternate = !Alternate; 
					if (Alternate)
					{
						Propsection2 = Propsection2 + "<TR class=alternateRow>" ; 
				
					}
					else
					{
				
						Propsection2 = Propsection2 + "<TR>" ; 
					}


	

					// Each row makes one repository call for its description, keyed by property
					// name and the object's type ID.
					PropDescVar =  REPOS.GetCustomPropertyMetadataDescription(oProperty.Name, oobject.ObjectTypeID);			
		
					PropDescVar2 = PropDescVar;
				

					if((PropDescVar == null) || (PropDescVar.Length <1))
					{
						PropDescVar = "This property does not have a Metadata Description Defined";
					}
					


					propdescription = "<Center><b>" + oProperty.Name + "</b></Center><BR>";
					
					propdescription = propdescription + "<B>Property Last Changed : </B>" + oProperty.LastChanged  + "<BR>";
					propdescription = propdescription + "<B>Changed By : </B>" + oProperty.ChangedBy + "<BR>";
					PropDescVar= propdescription + "<BR><B>Property Metadata Description : </B>" + PropDescVar;





					// The backslashes are doubled for the JavaScript tooltip string, as for the
					// type icon above.
					PropDescVar = PropDescVar.Replace(@"\",@"\\");

					Propsection2 = Propsection2 + "<TD><a href='#docu'<FONT face=Verdana color=#003366 size=1><img src=images\\props.ico border=0 onmouseover=" + '\"' + "this.T_WIDTH=300;this.T_BORDERCOLOR='#6699CC';this.T_SHADOCOLOR='#cccccc';this.T_SHADOWWIDTH=6;this.T_STICKY=1;this.T_OFFSETX=-5;this.T_OFFSETY=+1;return escape('" + PropDescVar + "')" + '\"'+"></a></TD>";
					Propsection2 = Propsection2 + "<TD>" +  oProperty.Name + "</td>";
					Propsection2 = Propsection2 + "<TD>" +  oProperty.Value + "</td>";
					Propsection2 =  Propsection2 + "</tr>";
				}
			}

			// Propsection2 is empty only when no row was added. The outer token is replaced first
			// because the row placeholder arrives with the inserted section. This fill must also
			// happen before the custom section is inserted, because UDEFPROPERTY_PLACE_HOLDER
			// contains PROPERTY_PLACE_HOLDER, and Replace would otherwise put these rows inside
			// it.
			if (Propsection2 != "")
			{
				MetaData = MetaData.Replace("PROPERTY_HOLDER", Propsection);
				MetaData = MetaData.Replace("PROPERTY_PLACE_HOLDER", Propsection2);
			}
			else
			{
				MetaData = MetaData.Replace("PROPERTY_HOLDER", "");
			}








			//**************SECTION FOR USER DEFINED PROPERTIES *****************//


			string UDProps = "<BR><table width='95%' align=center border=0><TR><TD>" ;
			UDProps = UDProps + "</center><BR><B><FONT face=verdana size=1><IMG src='images\\minus.gif'> <img src=images\\EditInformationHS.gif> Object Custom Properties</B></FONT></TD></TR></TABLE><BR>";
			UDProps = UDProps + "<TABLE id=\"TOrgProp\" class=\"sortable\"  width=\"95%\" align=center>" ; 
			UDProps = UDProps + "<TR>" ; 
		
			UDProps = UDProps + "<TH background=\"images\\greychrome.gif\"></TH>";
			UDProps = UDProps + "<TH background=\"images\\greychrome.gif\">Property Name</TH>";
			UDProps = UDProps + "<TH background=\"images\\greychrome.gif\">Property Value</TH>";
			UDProps = UDProps + "<TH background=\"images\\greychrome.gif\">Custom Property Metadata Description</TH>";
			UDProps = UDProps + "</TR>";

			UDProps = UDProps + "UDEFPROPERTY_PLACE_HOLDER";
			UDProps = UDProps + "</tr></tbody></TABLE>";

			// The row text and the stripe flag are reset, so the custom-property table starts its
			// own striping.
			Propsection2 = "";
			Alternate = false;


			
			foreach (Property oProperty in oobject.PropertyCollection)
			{
				if (oProperty.Deleted) continue;	// a removed property is not shown
			
				// Only UserDefined properties pass this test.
				if (
						(oProperty.PropertyType == PropertyTypes.UserDefined) 
						&&
						(oProperty.PropertyType != PropertyTypes.LinkedDocument) 
						&&
						(oProperty.PropertyType != PropertyTypes.MetadataBody) 
						&&
						(oProperty.PropertyType != PropertyTypes.SourceMapping ) 
						&&
						(oProperty.PropertyType != PropertyTypes.TargetMapping) 
						&&
						(oProperty.PropertyType != PropertyTypes.CatalogMapping) 
						&&
						(oProperty.PropertyType != PropertyTypes.MetadataSourceMapping) 
				   )
				{
					Alternate = !Alternate; 
					if (Alternate)
					{
						Propsection2 = Propsection2 + "<TR class=alternateRow>" ; 
					}
					else
					{
						Propsection2 = Propsection2 + "<TR>" ; 
					}



					CustomPropertyTypes type;
					// Each custom row makes two repository calls: one for the custom type shown in
					// the tooltip and one for the description.
					type = REPOS.GetCustomPropertyType(oProperty.Name, oobject.ObjectTypeID);

					PropDescVar =  REPOS.GetCustomPropertyMetadataDescription(oProperty.Name, oobject.ObjectTypeID);
					PropDescVar2 = PropDescVar;
				

					// With no description, both the tooltip and the visible description column get
					// the default sentence. Otherwise the column shows the repository text without
					// the backslash doubling that the tooltip copy receives.
					if((PropDescVar == null) || (PropDescVar.Length <1))
					{
						PropDescVar = "This property does not have a Metadata Description Defined";
						PropDescVar2 = PropDescVar;
					}
					


					propdescription = "<Center><b>" + oProperty.Name + "</b></Center><BR>";
					propdescription = propdescription +  "<B>Custom Property Type : </B>" + type.ToString()  + "<BR>";
					propdescription = propdescription + "<B>Property Last Changed : </B>" + oProperty.LastChanged  + "<BR>";
					propdescription = propdescription + "<B>Changed By : </B>" + oProperty.ChangedBy + "<BR>";
					PropDescVar= propdescription + "<BR><B>Property Metadata Description : </B>" + PropDescVar;


					PropDescVar = PropDescVar.Replace(@"\",@"\\");


					Propsection2 = Propsection2 + "<TD><a href='#docu'<FONT face=Verdana color=#003366 size=1><img src=images\\props.ico border=0 onmouseover=" + '\"' + "this.T_WIDTH=300;this.T_BORDERCOLOR='#6699CC';this.T_SHADOCOLOR='#cccccc';this.T_SHADOWWIDTH=6;this.T_STICKY=1;this.T_OFFSETX=-5;this.T_OFFSETY=+1;return escape('" + PropDescVar + "')" + '\"'+"></a></TD>";
					Propsection2 = Propsection2 + "<TD>" +  oProperty.Name + "</td>";
					Propsection2 = Propsection2 + "<TD>" +  oProperty.Value + "</td>";
					Propsection2 = Propsection2 + "<TD>" + PropDescVar2 + "</td>";
					Propsection2 =  Propsection2 + "</tr>";

				}
			}



			if (Propsection2 != "")
			{
				// The same two-step fill as the standard section: the outer token first, then the
				// rows.
				MetaData = MetaData.Replace("UDEFPROP_HOLDER", UDProps);
				MetaData = MetaData.Replace("UDEFPROPERTY_PLACE_HOLDER", Propsection2);
			}
			else
			{
				MetaData = MetaData.Replace("UDEFPROP_HOLDER", "");
			}








			//**********************SECTION FOR LINKS *********************//
			Propsection2 = "";



			// Links section: linked documents, catalog mappings and source mappings share one
			// two-column table. Alternate is not reset before this loop, so the striping carries
			// on from the custom-property rows.
			string DocumentsSection = "<BR><CENTER><font face='verdana' size='1' > <IMG src='images\\minus.gif'> <img src=images/icon.external.links.jpg><B> See Also Links</B></CENTER><BR>";
			DocumentsSection =  DocumentsSection + " <TABLE id=\"TLinkedDocs\" class=\"sortable\" width=\"95%\" align=center>" ; 
			DocumentsSection =  DocumentsSection + "<TR>" ; 
	
			DocumentsSection =  DocumentsSection + "<TH background=\"images\\greychrome.gif\">See Also Link</TH>";
			DocumentsSection =  DocumentsSection + "<TH background=\"images\\greychrome.gif\">Business Description</TH>";
			DocumentsSection =  DocumentsSection+ "</TR>";

			DocumentsSection= DocumentsSection + "LinkedDocument_PLACE_HOLDER";
			DocumentsSection =  DocumentsSection + "</TBODY></TABLE><BR><br>";



			//LINKED DOCUMENTS



			foreach (Property oProperty in oobject.PropertyCollection)
			{
				if (oProperty.Deleted) continue;	// a removed property is not shown
				if (
						(oProperty.PropertyType == PropertyTypes.LinkedDocument)
						||
						(oProperty.PropertyType == PropertyTypes.CatalogMapping) 
						||
						(oProperty.PropertyType == PropertyTypes.MetadataSourceMapping) 
					)
				{

					string[]	args10;

					// Value is split on every pipe. For a linked document, args10[0] is the
					// description and args10[1] the URL, so 'Manual|docs/m.pdf' links the property
					// name to docs/m.pdf. Catalog and source mappings do not read args10.
					args10=(oProperty.Value).Split("|".ToCharArray());


					Alternate = !Alternate; 
					if (Alternate)
					{
						Propsection2 = Propsection2 + "<TR class=alternateRow>" ; 
					}
					else
					{
						Propsection2 = Propsection2 + "<TR>" ; 
					}



					switch  (oProperty.PropertyType)
					{
						case PropertyTypes.LinkedDocument:

							Propsection2 = Propsection2 + "<td><img src=images\\icon.external.links.jpg>";
							Propsection2 = Propsection2 + "<a href='" + args10[1] + "'Title='View Document' target='new'>" + oProperty.Name + "</a></td>";
							Propsection2 = Propsection2 + "<TD>" +  args10[0] + "</td>";
							break;

						case PropertyTypes.CatalogMapping: 

							// Catalog and source mappings hold a numeric ID in Value, and the
							// fetched record supplies the name and description. The href carries
							// the kind and the ID joined by a pipe, for example
							// MetadataCatalog|12.
							Catalog oCatalog = REPOS.GetMetadataCatalog(Convert.ToInt32(oProperty.Value));
							Propsection2 = Propsection2 + "<td><img src=images\\database.ico width='16px' height='16px'>";
							Propsection2 = Propsection2 + "<a href='MetadataCatalog|" + oProperty.Value + "'</a>" + oCatalog.MetadataSourceName + "." + oCatalog.Name + "</td>";
							Propsection2 = Propsection2 + "<TD>" + oCatalog.Description + "</td>";
							break;

						case PropertyTypes.MetadataSourceMapping: 

							MetadataSource oSource = REPOS.GetMetadataSource(Convert.ToInt32(oProperty.Value));
							Propsection2 = Propsection2 + "<td><img src=images\\database.ico width='16px' height='16px'>";
							Propsection2 = Propsection2 + "<a href='MetadataSource|" + oProperty.Value + "'</a>" + oSource.Name + "</td>";
							Propsection2 = Propsection2 + "<TD>" + oSource.Description + "</td>";
							break;

					}


					Propsection2 =  Propsection2 + "</tr>";



				}



			}



			// The links section is added only when at least one link row was built, and otherwise
			// its token is cleared.
			if (Propsection2 != "")
			{
				MetaData = MetaData.Replace("LINKED_DOCUMENT_HOLDER", DocumentsSection);
				MetaData = MetaData.Replace("LinkedDocument_PLACE_HOLDER", Propsection2);

			}
			else
			{
				MetaData = MetaData.Replace("LINKED_DOCUMENT_HOLDER", "");
			}








			//**************SECTION FOR MAPPINGS*****************//


			string MappingSection = "<font color='#003366' face='Verdana' size='1'><CENTER><BR>&nbsp;<BR>";

			// Mappings section: it is collapsible like the standard-properties block and lists
			// each mapped object with its type, source, catalog, parent and whether it is a source
			// or a target mapping.
			MappingSection = MappingSection + "<table width='95%' border=0>";
			MappingSection = MappingSection + "<TR><TD>" ;
			MappingSection = MappingSection + "<TABLE align=center bgcolor=white border=0 cellPadding=0 cellSpacing=0 width='100%'  ><TR><TD class='bodytextsm'><span id='tLink3'script language='javascript' onclick= go('tText30','tImg3') OnMouseOver=MouseOver('tLink3') OnMouseOut=MouseOut('tLink3')> <IMG src='images\\plus.gif' id=tImg3> <font color='#003366' face='Verdana' size='1'><img src=images\\CrossRefMap.gif><B> Cross References/Mappings</B></TD></TR></span><tr><td class='bodytextsm'><span id='tText30' style='display: none' ><div align='left'><BR><BR>";
			MappingSection = MappingSection + "<TABLE id=\"TAssociations\" class=\"sortable\" width=\"100%\" align=center>" ; 
			MappingSection = MappingSection + "<TR>" ; 
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Object Name</TH>";
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Object Type</TH>";
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Data Source</TH>";
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Catalog</TH>";
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Parent</TH>";
			MappingSection = MappingSection + "<TH background=\"images\\greychrome.gif\">Association Type</TH>";
			MappingSection = MappingSection + "</TR>";
			MappingSection = MappingSection + "MAPPINGS_PLACE_HOLDER ";
			MappingSection = MappingSection + "</TBODY></TABLE><td></tr></div></span></Table>";
			MappingSection = MappingSection + "</TD></TR></TABLE>";
			Propsection2 = "";
			


			foreach (Property oProperty in oobject.PropertyCollection)
			{
				if (oProperty.Deleted) continue;	// a removed property is not shown
				if ((oProperty.PropertyType == PropertyTypes.TargetMapping ) || (oProperty.PropertyType == PropertyTypes.SourceMapping))
				{
					Alternate = !Alternate; 
					if (Alternate)
					{
						Propsection2 = Propsection2 + "<TR class=alternateRow>" ; 
					}
					else
					{
						Propsection2 = Propsection2 + "<TR>" ; 
					}

					MetadataObject MapObject = new MetadataObject();
					// Value is parsed as the mapped object's ID, and the lookup result replaces
					// the freshly constructed object.
					MapObject = REPOS.GetMetadataObject(Convert.ToInt32(oProperty.Value));

					// When the lookup returns null, only an empty <TR></tr> pair is written for
					// that property.
					if (MapObject != null)
					{

 
						propdescription = "<Center><b>" + MapObject.Name + "</b></Center><BR>";
					
						propdescription = propdescription + "<B>Object Type Name : </B>" + MapObject.ObjectTypeName  + "<BR>";
						propdescription = propdescription + "<B>Object Last Changed : </B>" + MapObject.LastUpdated  + "<BR>";
						propdescription = propdescription + "<B>Object Changed By : </B>" + MapObject.ChangedBy + "<BR>";
						propdescription = propdescription + "<B>Keyword Description : </B>" + MapObject.Description + "<BR>";
						propdescription = propdescription.Replace(@"\",@"\\");

						// The tooltip for a mapped object shows its name, type, audit fields and
						// description, with backslashes doubled as for the other tooltips.
						Propsection2 = Propsection2 + "<TD><a href='#docu'<FONT face=Verdana color=#003366 size=1><img src=images\\icon_genericobj.gif border=0 onmouseover=" + '\"' + "this.T_WIDTH=300;this.T_BORDERCOLOR='#6699CC';this.T_SHADOCOLOR='#cccccc';this.T_SHADOWWIDTH=6;this.T_STICKY=1;this.T_OFFSETX=-5;this.T_OFFSETY=+1;return escape('" + propdescription + "')" + '\"'+"></a>";
						Propsection2 = Propsection2 +  MapObject.Name + "</td>";
						Propsection2 = Propsection2 + "<TD>" +  MapObject.ObjectTypeName+ "</td>";
						Propsection2 = Propsection2 + "<TD>" +  MapObject.MetadataSource+ "</td>";
						Propsection2 = Propsection2 + "<TD>" + MapObject.MetadataCatalog + "</td>";
						Propsection2 = Propsection2 + "<TD>" + MapObject.Parent + "</td>";
						Propsection2 = Propsection2 + "<TD>";
						if (oProperty.PropertyType == PropertyTypes.TargetMapping)
						{
							Propsection2 = Propsection2 + "TARGET MAPPING";
						}
						if (oProperty.PropertyType == PropertyTypes.SourceMapping)
						{
							Propsection2 = Propsection2 + "SOURCE MAPPING";
						}
						Propsection2 =  Propsection2 + "</td></tr>";
					}
					else
					{					
						Propsection2 =  Propsection2 + "</tr>";	
					}
				}

			}
			

			// MappingSection is built non-empty above, so this branch runs, and MAPPINGS_HOLDER is
			// filled even when no mapping rows were produced.
			if (MappingSection != "")
			{
				MetaData = MetaData.Replace("MAPPINGS_HOLDER", MappingSection);
				MetaData = MetaData.Replace("MAPPINGS_PLACE_HOLDER", Propsection2);
	
				MetaData = MetaData.Replace("LINKED_DOCUMENT_HOLDER", DocumentsSection);

			}
			else
			{
				MetaData = MetaData.Replace("MAPPINGS_HOLDER", "");
				MetaData = MetaData.Replace("LINKED_DOCUMENT_HOLDER", "");
			}





			//**************SECTION FOR LongTextSection *****************//
			Propsection2 = "";

			#region SHOW ARTIFACT BODY

			// Propsection2 becomes the word Body only when the object has a non-empty body, and
			// that word then fills BODY_TEXT_PLACEHOLDER. A null or empty body removes the body
			// section.
			if (oobject.Body != null)
			{
				if(oobject.Body.Length >0)
				{
					Propsection2 = Propsection2 + "Body"; 
				}
			}
				
			 
				string BODYSection =  "<BR><table width='95%' border=0>" ;
				BODYSection = BODYSection + "<tr><td>" ;
				

				BODYSection = BODYSection + "<td><img src=images\\textboxHS.png width='16px' height='16px'>&nbsp;"; 
				// The link's href is ArtifactBody| followed by the object ID, for example
				// ArtifactBody|42.
				BODYSection = BODYSection + "<Font face=verdana size=1><a href='ArtifactBody|" + oobject.ID + "'";
				BODYSection = BODYSection + "</a>View Artifact Long Text</font></td></tr></table>" ;

		
				
				if (Propsection2 != "")
				{
					MetaData = MetaData.Replace("BODY_TEXT_HOLDER", BODYSection);
					MetaData = MetaData.Replace("BODY_TEXT_PLACEHOLDER", Propsection2);

				}
				else
				{
					MetaData = MetaData.Replace("BODY_TEXT_HOLDER", "");
				}

			
			#endregion









			// The temporary page sits in the include folder, so the relative images paths in the
			// markup resolve from there.
			string URLString = Configuration.IncludeFolder + @"ObjectViewer_Temp_" + RandomNumber + ".html";



			// FileMode.Append creates the file, or, if a file of that name already exists, writes
			// after its existing content.
			System.IO.FileStream fs = new System.IO.FileStream(URLString, System.IO.FileMode.Append, System.IO.FileAccess.Write);
			System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs);

			


			// The finally block runs both on success and after the IOException return. It closes
			// the writer, navigates the editor to the file, closes the stream and deletes the file
			// if it exists.
			try
			{
				m_streamWriter.Write(MetaData);
			}
			catch(IOException e)
			{
				// The message is shown and false is returned, but the finally block still
				// navigates to the partly written file and deletes it.
				MessageBox.Show("Global Handler Here" + e.Message);
				return false;					
			}
			finally
			{
				m_streamWriter.Close();
				Editor.NavigateToUrl(URLString);


				fs.Close();
				// The file is deleted as soon as NavigateToUrl returns.
				if (System.IO.File.Exists(URLString))
				{
					System.IO.File.Delete(URLString);
				}
			}

			return true;
		}




	}






}
