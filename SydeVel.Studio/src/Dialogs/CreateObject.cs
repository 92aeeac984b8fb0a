/*
 * Collects a name, short description and comments for one new domain item and saves it through
 * Repository, choosing its behaviour from DomainType. The caller must set DomainType and put an
 * instance of the matching class (Category, MetadataSource, ObjectType or MetadataObject) in
 * ObjectToCreate before the form loads, because both Load and the OK handler cast ObjectToCreate
 * according to _DomainType. Load sets the title, icon and field limits. OK copies the text boxes
 * into the object, looks for an existing record by key, saves, and for sources and object types
 * maps the record into the current category. A key above zero means either a duplicate was found
 * or a save succeeded, and the form closes only after a successful save or restore.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.MetaModel;
using SydeVel.API;
using SydeVel.Interface;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Workflow.ComponentModel.Serialization;
using SydeVel.Utilities;
using Microsoft.Win32;
using SydeVel.DataAccess;
using SydeVel.IO;
using SydeVel.Studio.User_Controls;


namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// Dialog that creates a new category, metadata source, object type or metadata object.
	/// </summary>
	public class CreateObject : System.Windows.Forms.Form
	{

	
		/// <summary>
		/// Owns the ImageList so that Dispose releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private TextBoxX textBoxObjectName;
    private LabelX labelArtifactName;
    private GroupBox groupBoxKeywordMetadata;
    private ButtonX buttonCanel;
    private ButtonX buttonOK;
    private LabelX labelComments;
    private TextBoxX textBoxComments;
    private TextBoxX textBoxShortDescription;
    private LabelX labelShortDescription;
    private LabelX labelObjectType;
    private GroupBox groupBoxObjectName;
    private ImageList icons;
    /// <summary>
    /// Hidden by the designer; Load shows it only for metadata objects that arrive without an
    /// object type.
    /// </summary>
    private ObjectTypeDropDownPicker objectTypeDropDownPicker1;

		/// <summary>
		/// A plain object only until the caller replaces it, so any cast in Load or OK fails if
		/// that step is skipped.
		/// </summary>
		private object _ObjectToCreate = new object();

		/// <summary>
		/// Holds the enum's default value until the write-only DomainType setter is called by the
		/// caller, or by Load for sub-categories.
		/// </summary>
		private DomainTypes _DomainType;
		public object ObjectToCreate
		{
			get { return _ObjectToCreate; }
			set { _ObjectToCreate = value; }
		}
		public DomainTypes DomainType { set { _DomainType = value; } }

		/// <summary>
		/// Only builds the controls, so the caller can still set DomainType and ObjectToCreate
		/// before Load reads them.
		/// </summary>
		public CreateObject()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        	private void buttonCanel_Click(object sender, EventArgs e)
			{
				Close();
			}

			/// <summary>
			/// The four blocks below are separate ifs, but _DomainType matches at most one of them.
			/// Every early return leaves the dialog open, so the user can correct the input and
			/// press OK again.
			/// </summary>
			private void buttonOK_Click(object sender, EventArgs e)
			{
				try
				{
					// Reused for the duplicate lookup, then the save result, then the domain map
					// result; only the first two decide the flow.
					long Key;
					Repository rep = new Repository();

					#region NEW CATEGORY
					// Category
					if (_DomainType == DomainTypes.Category)
					{
						// Name
						if (textBoxObjectName.Text.Length > 0)
						{
							((Category)ObjectToCreate).Name = textBoxObjectName.Text;
						}
						else
						{
							// Only an empty name is rejected; a name made of spaces has a non-zero
							// Length and passes.
							MessageBox.Show("No Category Name Specified", "Create Object - Category", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// Shortdescription
						if (textBoxShortDescription.Text.Length > 0)
						{
							((Category)ObjectToCreate).Description = this.textBoxShortDescription.Text.ToString();
						}
						// Comments
						if (textBoxComments.Text.Length > 0)
						{
							((Category)ObjectToCreate).Comments = this.textBoxComments.Text.ToString();
						}
						// CHECK FOR DUPLICATE
						DataAccessLayer dbAccess = new DataAccessLayer();
						// If category with the same definition already exists, display a message.
						Key = dbAccess.FetchCategoryKey(((Category)ObjectToCreate).Name, ((Category)ObjectToCreate).Type, ((Category)ObjectToCreate).ParentCategoryID);
						// A duplicate needs the same name, type and parent category ID, so the
						// same name under a different parent is allowed.
						if (Key > 0)
						{
							// Clean it
							MessageBox.Show("This Category Already Exists!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}

						// Reset the key.
						Key = 0;
						// Create new category with data provided by user.
						Key = rep.UpdateCategory((Category)ObjectToCreate);
						// If a key value greater than zero is returned, this means that the update
						// was successfull.
						if (Key > 0)
						{
							// Closing only on a positive key keeps the form open after a failed
							// save, so the entered text is not lost.
							this.Close();
						}
						else
						{
							MessageBox.Show("There was an problem creating Category at this time!. You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}


					}
					#endregion
					#region NEW DATASOURCE
					// DataSource
					if (_DomainType == DomainTypes.MetadataSource)
					{
						// Name
						if (textBoxObjectName.Text.Length > 0)
						{
							((MetadataSource)ObjectToCreate).Name = textBoxObjectName.Text;
						}
						else
						{
							MessageBox.Show("No Metadata Source Name Specified", "Create Object - Metadata Source", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// Shortdescription
						if (textBoxShortDescription.Text.Length > 0)
						{
							((MetadataSource)ObjectToCreate).Description = this.textBoxShortDescription.Text.ToString();
						}
						// Comments
						if (textBoxComments.Text.Length > 0)
						{
							((MetadataSource)ObjectToCreate).Comments = this.textBoxComments.Text.ToString();
						}
						// CHECK FOR DUPLICATE
						DataAccessLayer dbAccess = new DataAccessLayer();

						// If DataSource with the same definition already exists, display a message.
						Key = dbAccess.FetchDataSourceKey(((MetadataSource)ObjectToCreate).Name);
						// Unlike categories, sources are matched by name alone, so a name already
						// used under any category is refused.
						if (Key > 0)
						{
							// Clean it
							MessageBox.Show("This Metadata Source Already Exists!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}


						// Create new data source with data provided by user.
						Key = rep.UpdateDataSource((MetadataSource)ObjectToCreate);

						// If a key value greater than zero is returned, this means that the update
						// was successfull.
						if (Key > 0)
						{
							// Store the new key
							((MetadataSource)ObjectToCreate).ID = Key;
							// Update map data
							if (((MetadataSource)ObjectToCreate).CurrentCategory.Name != null)
							{
								// The new ID was stored on the object just above, because the map
								// entry links the category's ID, name and Guid to that ID. The map
								// is written only when the current category has a name.
								Key = rep.UpdateDomainMap(new ILDomainMap(((MetadataSource)ObjectToCreate).CurrentCategory.ID, ((MetadataSource)ObjectToCreate).CurrentCategory.Name, ((MetadataSource)ObjectToCreate).ID, DomainMappingTypes.MetadataSource, ((MetadataSource)ObjectToCreate).CurrentCategory.Guid));

							}
							this.Close();
						}

						else
						{
							MessageBox.Show("There was an problem creating Metadata Source at this time!  You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}


					}
					#endregion
					#region NEW OBJECT TYPE
					// Object Type
					if (_DomainType == DomainTypes.ObjectType)
					{
						// Name
						if (textBoxObjectName.Text.Length > 0)
						{
							((ObjectType)ObjectToCreate).Name = textBoxObjectName.Text;
						}
						else
						{
							MessageBox.Show("No Object Type Name Specified", "Create Object - Metadata Source", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// Shortdescription
						if (textBoxShortDescription.Text.Length > 0)
						{
							((ObjectType)ObjectToCreate).MetadataDescription = this.textBoxShortDescription.Text.ToString();
						}
						// CHECK FOR DUPLICATE
						// If Object Type with the same name already exists, display a message.
						Key = rep.GetObjectTypeSerogate(((ObjectType)ObjectToCreate).Name);

                        // A positive key means the name is already taken by an object type, either
                        // active or soft-deleted.
                        if (Key > 0)
                        {
                            // Loads the existing record so that its Deleted flag and its own ID
                            // can be used instead of anything on ObjectToCreate.
                            ObjectType ot = rep.GetObjectType(((ObjectType)ObjectToCreate).Name);
                            if (ot.Deleted == true)
                            {
                                // Restores the old type rather than creating a second one with the
                                // same name; the description typed in this dialog is not applied
                                // to it. The map entry that follows uses ot.ID and, unlike the
                                // create path, skips the category-name check.
                                rep.UnDelete_ObjectType(ot.ID);
                                // Update map data

                                Key = rep.UpdateDomainMap(new ILDomainMap(((ObjectType)ObjectToCreate).CurrentCategory.ID, ((ObjectType)ObjectToCreate).CurrentCategory.Name, ot.ID, DomainMappingTypes.ObjectType, ((ObjectType)ObjectToCreate).CurrentCategory.Guid));

                                MessageBox.Show("Object Type already exists and was previously deleted. Undeleted and added to current category Successfully!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                            }
                            else

                                // Stop and Notify
                                MessageBox.Show("This Object Type Already Exists!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Sits outside the else, so both the restore branch and the duplicate
                            // message stop here, and a new type is never created when the name
                            // exists.
                            return;

                        }
                        // Always Create New
                        Key = rep.UpdateObjectType((ObjectType)ObjectToCreate);



						// If a key value greater than zero is returned, this means that the update
						// was successfull.
						if (Key > 0)
						{
							// Store the new key
							((ObjectType)ObjectToCreate).ID = Key;
							// Update map data
							if (((ObjectType)ObjectToCreate).CurrentCategory.Name != null)
							{
								// Like the restore path, this map entry passes the category's GUID.
								Key = rep.UpdateDomainMap(new ILDomainMap(((ObjectType)ObjectToCreate).CurrentCategory.ID, ((ObjectType)ObjectToCreate).CurrentCategory.Name, ((ObjectType)ObjectToCreate).ID, DomainMappingTypes.ObjectType, ((ObjectType)ObjectToCreate).CurrentCategory.Guid));

							}
							this.Close();
						}

						else
						{
							MessageBox.Show("There was an problem creating Object Type at this time!  You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}


					}
					#endregion
					#region NEW ARTIFACT
					// Metadata Object
					if (_DomainType == DomainTypes.MetadataObject)
					{
						// Name
						if (textBoxObjectName.Text.Length > 0)
						{
							((MetadataObject)ObjectToCreate).Name = textBoxObjectName.Text;
						}
						else
						{
							MessageBox.Show("No Object Name Specified", "Create Object", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// Shortdescription
						if (textBoxShortDescription.Text.Length > 0)
						{
							((MetadataObject)ObjectToCreate).Description = this.textBoxShortDescription.Text.ToString();
						}
						// Comments
						if (textBoxComments.Text.Length > 0)
						{
							((MetadataObject)ObjectToCreate).Comments = this.textBoxComments.Text.ToString();
						}

						//=========================================================
						// Most of the time the Object Type should already be chosen
						// as when data is refreshed we already know about it. Just
						// in case, the Object Type chosen in the drop-down list
						// is used.
						// =========================================================
						if (((MetadataObject)ObjectToCreate).ObjectTypeID == 0)
						{
							// Falls back to the picker only when the caller did not supply a type;
							// without a selection the save is refused.
							if (objectTypeDropDownPicker1.SelectedObjectType != null)
							{
								((MetadataObject)ObjectToCreate).ObjectTypeID = objectTypeDropDownPicker1.SelectedObjectType.ID;
							}
							else
							{
								MessageBox.Show("No Object Type", "Create Object", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
						}

						//=========================================================
						// To create a hierarchy knowing the parent is required
						// so the auto-hierarchy logic won't fire.
						// =========================================================

						if (((MetadataObject)ObjectToCreate).ParentId > 0)
						{

							// With a known parent, its ID narrows the duplicate search, so the
							// same name may exist under different parents.
							Key = new DataAccessLayer().FetchMetadataObjectKey(((MetadataObject)ObjectToCreate).ObjectTypeID, ((MetadataObject)ObjectToCreate).MetadataSource, ((MetadataObject)ObjectToCreate).MetadataCatalog, ((MetadataObject)ObjectToCreate).Name, ((MetadataObject)ObjectToCreate).Parent, ((MetadataObject)ObjectToCreate).ParentId);
						}
						else
						{
							// Any ParentId of zero or below is passed as 0. For example, ParentId
							// -1 is looked up exactly like a top-level object.
							Key = new DataAccessLayer().FetchMetadataObjectKey(((MetadataObject)ObjectToCreate).ObjectTypeID, ((MetadataObject)ObjectToCreate).MetadataSource, ((MetadataObject)ObjectToCreate).MetadataCatalog, ((MetadataObject)ObjectToCreate).Name, ((MetadataObject)ObjectToCreate).Parent, 0);
						}
						// No return is needed here because the save sits in the else branch; after
						// the message the form stays open.
						if (Key > 0)
						{
							// Clean it
							MessageBox.Show("This Metadata Artifact Already Exists in this Location!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							Key = rep.UpdateObject((MetadataObject)ObjectToCreate);
							// If a key value greater than zero is returned, this means that the update
							// was successfull.
							if (Key > 0)
							{
								Close();
							}
							else
							{
								MessageBox.Show("There was an problem creating object at this time!. You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}

					}
					#endregion
				}
				catch (Exception exp)
				{
					// Commas become spaces and the text is cut to 50 characters, so an
					// 80-character message is logged as its first 50. The exception is not
					// rethrown, so the form stays open after the failure.
					string message = exp.Message.ToString().Replace(",", " ");
					FileSystem.Write(234244, message.Length > 50 ? message.Substring(0, 50) : message, "Create Object Form");
				}
			}

			/// <summary>
			/// Sets title, icon and name length for each domain type. These casts are outside any
			/// try block, so a mismatched ObjectToCreate throws from Load itself.
			/// </summary>
			private void FormCreateObject_Load(object sender, EventArgs e)
			{
				#region NEW CATEGORY
				// Category
				if (_DomainType == DomainTypes.Category)
				{
					
					this.Text = "Create New Category";
					// Overrides the designer's limit of 255; categories, sources and catalogs
					// allow 128 characters.
					textBoxObjectName.MaxLength = 128;

					this.Icon = GDI.ImageToIcon(ControlResources.Folder_Closed);
				}
				// Sub Category
				if (_DomainType == DomainTypes.DomainSubCategory)
				{
					this.Text = "Create New Sub-Category";
					// From here on the form behaves exactly like a new category, so the OK handler
					// takes the Category branch and ObjectToCreate must be a Category. This check
					// runs after the Category check above, so the rewritten value does not trigger
					// that block during this Load.
					this.DomainType = DomainTypes.Category;
					textBoxObjectName.MaxLength = 128;

					this.Icon = GDI.ImageToIcon(ControlResources.Folder_Closed);
				}
				#endregion
				#region NEW DATA SOURCE
				// Data Source
				if (_DomainType == DomainTypes.MetadataSource)
				{

					this.Text = "Create New Metadata Source";
					if (((MetadataSource)ObjectToCreate).CurrentCategory.Name != null)
					{
						this.Text = "Create New MetadataSource In Category... " + ((MetadataSource)ObjectToCreate).CurrentCategory.Name;
					}
					textBoxObjectName.MaxLength = 128;

					this.Icon = GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
				}
				#endregion
				#region NEW METADATA CATALOG
				// Catalog
				if (_DomainType == DomainTypes.MetadataCatalog)
				{
					// The OK handler has no branch for catalogs, so pressing OK here saves nothing
					// and leaves the form open.
					this.Text = "Create New Metadata Catalog";
					textBoxObjectName.MaxLength = 128;

					this.Icon = GDI.ImageToIcon(ControlResources.Database);
				}
				#endregion
				#region BUSINESS TERM
				// Business Term
				if (_DomainType == DomainTypes.BusinessTerm)
				{
					// Only the title changes for this type and the next three, and the OK handler
					// has no branch for any of them, so OK does nothing for these types.
					this.Text = "Create New Business Term";
				}
				#endregion
				#region RULE
				// Business Rule
				if (_DomainType == DomainTypes.BusinessRule)
				{
					this.Text = "Create New Busines Rule";
				}
				#endregion
				#region SUBJECT AREA
				// Subject Area
				if (_DomainType == DomainTypes.SubjectArea)
				{
					this.Text = "Create New Subject Area";
				}
				#endregion
				#region BUSINESS AREA
				// Business Area
				if (_DomainType == DomainTypes.BusinessArea)
				{
					this.Text = "Create New Category";
				}
				#endregion
				#region NEW OBJECT TYPE
				// Object Type
				if (_DomainType == DomainTypes.ObjectType)
				{
					this.Text = "Create New Object Type";
					if (((ObjectType)ObjectToCreate).CurrentCategory.Name != null)
					{
						this.Text = "Create New Object Type In Category... " + ((ObjectType)ObjectToCreate).CurrentCategory.Name;
					}
					// Runs after the category title, so a child hierarchy level replaces that
					// title.
					if (((ObjectType)ObjectToCreate).HasParent == true)
					{
						this.Text = "Create New Child Object Type Hierarchy Level";
					}
					this.textBoxObjectName.WatermarkText = "Type New Object Type Name";     
					textBoxObjectName.MaxLength = 255;
          // Object types store only a short metadata description, capped at 50 characters.
          // Comments are hidden because the OK branch for object types never reads them.
          textBoxShortDescription.MaxLength = 50;
					this.textBoxComments.Visible = false;
          this.groupBoxKeywordMetadata.Text = "Metadata Description";

          

					this.Icon = GDI.ImageToIcon(ControlResources.TYPEMaster);
				}
				#endregion
				#region NEW ARTIFACT
				// Object
				if (_DomainType == DomainTypes.MetadataObject)
				{
					//If no Object Type e.g. creation from scartch, allow this
					if (((MetadataObject)ObjectToCreate).ObjectTypeID == 0)
					{
						// The picker is shown only in this case, matching the OK handler, which
						// reads it only when ObjectTypeID is 0.
						objectTypeDropDownPicker1.Enabled = true;
						objectTypeDropDownPicker1.Visible = true;
						labelObjectType.Visible = true;
						this.Text = "Create New Metadata Artifact";
					}
					else
					{
						// With a preset type, the type's name goes into the title, e.g. a type
						// named Table gives "Create New Table Artifact".
						this.Text = "Create New " + ((MetadataObject)ObjectToCreate).ObjectTypeName + " Artifact";

					}
					textBoxObjectName.MaxLength = 255;

					this.Icon = GDI.ImageToIcon(ControlResources.Class);
				}
				#endregion
			}




		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components such as the ImageList are disposed only on an explicit Dispose,
			// not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateObject));
            this.textBoxObjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelArtifactName = new DevComponents.DotNetBar.LabelX();
            this.groupBoxKeywordMetadata = new System.Windows.Forms.GroupBox();
            this.labelComments = new DevComponents.DotNetBar.LabelX();
            this.textBoxComments = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxShortDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelShortDescription = new DevComponents.DotNetBar.LabelX();
            this.buttonCanel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.labelObjectType = new DevComponents.DotNetBar.LabelX();
            this.groupBoxObjectName = new System.Windows.Forms.GroupBox();
            this.objectTypeDropDownPicker1 = new SydeVel.Studio.User_Controls.ObjectTypeDropDownPicker();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxKeywordMetadata.SuspendLayout();
            this.groupBoxObjectName.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxObjectName
            // 
            this.textBoxObjectName.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.textBoxObjectName.Border.Class = "TextBoxBorder";
            this.textBoxObjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxObjectName.Location = new System.Drawing.Point(12, 40);
            this.textBoxObjectName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxObjectName.MaxLength = 255;
            this.textBoxObjectName.Name = "textBoxObjectName";
            this.textBoxObjectName.Size = new System.Drawing.Size(443, 22);
            this.textBoxObjectName.TabIndex = 0;
            this.textBoxObjectName.WatermarkText = "Enter new object name";
            // 
            // labelArtifactName
            // 
            // 
            // 
            // 
            this.labelArtifactName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelArtifactName.Location = new System.Drawing.Point(12, 16);
            this.labelArtifactName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelArtifactName.Name = "labelArtifactName";
            this.labelArtifactName.Size = new System.Drawing.Size(75, 20);
            this.labelArtifactName.TabIndex = 1;
            this.labelArtifactName.Text = "Name";
            // 
            // groupBoxKeywordMetadata
            // 
            this.groupBoxKeywordMetadata.Controls.Add(this.labelComments);
            this.groupBoxKeywordMetadata.Controls.Add(this.textBoxComments);
            this.groupBoxKeywordMetadata.Controls.Add(this.textBoxShortDescription);
            this.groupBoxKeywordMetadata.Controls.Add(this.labelShortDescription);
            this.groupBoxKeywordMetadata.Location = new System.Drawing.Point(5, 149);
            this.groupBoxKeywordMetadata.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxKeywordMetadata.Name = "groupBoxKeywordMetadata";
            this.groupBoxKeywordMetadata.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxKeywordMetadata.Size = new System.Drawing.Size(463, 156);
            this.groupBoxKeywordMetadata.TabIndex = 2;
            this.groupBoxKeywordMetadata.TabStop = false;
            this.groupBoxKeywordMetadata.Text = "Keyword Search Metadata";
            // 
            // labelComments
            // 
            // 
            // 
            // 
            this.labelComments.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelComments.Location = new System.Drawing.Point(-133, 52);
            this.labelComments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(11, 23);
            this.labelComments.TabIndex = 29;
            this.labelComments.Text = "Comments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.textBoxComments.Border.Class = "TextBoxBorder";
            this.textBoxComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxComments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxComments.Location = new System.Drawing.Point(7, 71);
            this.textBoxComments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxComments.MaxLength = 512;
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(448, 62);
            this.textBoxComments.TabIndex = 3;
            this.textBoxComments.WatermarkText = "Enter Comments Here...";
            // 
            // textBoxShortDescription
            // 
            this.textBoxShortDescription.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.textBoxShortDescription.Border.Class = "TextBoxBorder";
            this.textBoxShortDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxShortDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxShortDescription.Location = new System.Drawing.Point(9, 31);
            this.textBoxShortDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxShortDescription.MaxLength = 512;
            this.textBoxShortDescription.Name = "textBoxShortDescription";
            this.textBoxShortDescription.Size = new System.Drawing.Size(448, 22);
            this.textBoxShortDescription.TabIndex = 2;
            this.textBoxShortDescription.WatermarkText = "Enter Short Description Here...";
            // 
            // labelShortDescription
            // 
            // 
            // 
            // 
            this.labelShortDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelShortDescription.Location = new System.Drawing.Point(-133, 23);
            this.labelShortDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelShortDescription.Name = "labelShortDescription";
            this.labelShortDescription.Size = new System.Drawing.Size(11, 23);
            this.labelShortDescription.TabIndex = 27;
            this.labelShortDescription.Text = "Short Description";
            // 
            // buttonCanel
            // 
            this.buttonCanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCanel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCanel.Location = new System.Drawing.Point(393, 318);
            this.buttonCanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCanel.Name = "buttonCanel";
            this.buttonCanel.Size = new System.Drawing.Size(75, 23);
            this.buttonCanel.TabIndex = 4;
            this.buttonCanel.Text = "&Cancel";
            this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(300, 319);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelObjectType
            // 
            // 
            // 
            // 
            this.labelObjectType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectType.Location = new System.Drawing.Point(9, 72);
            this.labelObjectType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelObjectType.Name = "labelObjectType";
            this.labelObjectType.Size = new System.Drawing.Size(75, 18);
            this.labelObjectType.TabIndex = 78;
            this.labelObjectType.Text = "Object Type";
            this.labelObjectType.Visible = false;
            // 
            // groupBoxObjectName
            // 
            this.groupBoxObjectName.Controls.Add(this.objectTypeDropDownPicker1);
            this.groupBoxObjectName.Controls.Add(this.labelObjectType);
            this.groupBoxObjectName.Controls.Add(this.textBoxObjectName);
            this.groupBoxObjectName.Controls.Add(this.labelArtifactName);
            this.groupBoxObjectName.Location = new System.Drawing.Point(5, 12);
            this.groupBoxObjectName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxObjectName.Name = "groupBoxObjectName";
            this.groupBoxObjectName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxObjectName.Size = new System.Drawing.Size(463, 133);
            this.groupBoxObjectName.TabIndex = 0;
            this.groupBoxObjectName.TabStop = false;
            // 
            // objectTypeDropDownPicker1
            // 
            this.objectTypeDropDownPicker1.Location = new System.Drawing.Point(9, 95);
            this.objectTypeDropDownPicker1.Name = "objectTypeDropDownPicker1";
            this.objectTypeDropDownPicker1.Size = new System.Drawing.Size(443, 24);
            this.objectTypeDropDownPicker1.TabIndex = 30;
            this.objectTypeDropDownPicker1.Visible = false;
            // 
            // icons
            // 
            this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName(0, " ");
            this.icons.Images.SetKeyName(1, "");
            this.icons.Images.SetKeyName(2, "");
            this.icons.Images.SetKeyName(3, "");
            this.icons.Images.SetKeyName(4, "");
            this.icons.Images.SetKeyName(5, "");
            this.icons.Images.SetKeyName(6, "");
            this.icons.Images.SetKeyName(7, "");
            this.icons.Images.SetKeyName(8, "");
            this.icons.Images.SetKeyName(9, "");
            this.icons.Images.SetKeyName(10, "");
            this.icons.Images.SetKeyName(11, "");
            this.icons.Images.SetKeyName(12, "");
            this.icons.Images.SetKeyName(13, "");
            this.icons.Images.SetKeyName(14, "");
            this.icons.Images.SetKeyName(15, "");
            this.icons.Images.SetKeyName(16, "");
            this.icons.Images.SetKeyName(17, "");
            this.icons.Images.SetKeyName(18, "");
            this.icons.Images.SetKeyName(19, "");
            this.icons.Images.SetKeyName(20, "");
            this.icons.Images.SetKeyName(21, "");
            this.icons.Images.SetKeyName(22, "");
            this.icons.Images.SetKeyName(23, "");
            this.icons.Images.SetKeyName(24, "");
            this.icons.Images.SetKeyName(25, "");
            this.icons.Images.SetKeyName(26, "");
            this.icons.Images.SetKeyName(27, "");
            this.icons.Images.SetKeyName(28, "");
            this.icons.Images.SetKeyName(29, "");
            this.icons.Images.SetKeyName(30, "");
            this.icons.Images.SetKeyName(31, "VSObjectType.bmp");
            this.icons.Images.SetKeyName(32, "Class.png");
            this.icons.Images.SetKeyName(33, "Objects.png");
            this.icons.Images.SetKeyName(34, "SHARING.BMP");
            this.icons.Images.SetKeyName(35, "ShowAllCommentsHS.png");
            this.icons.Images.SetKeyName(36, "Folder_Closed.png");
            this.icons.Images.SetKeyName(37, "Folder_Open.png");
            this.icons.Images.SetKeyName(38, "OrgChartHS.png");
            this.icons.Images.SetKeyName(39, "EditTableHS.png");
            this.icons.Images.SetKeyName(40, "GoToNextHS.png");
            this.icons.Images.SetKeyName(41, "GoToPrevious.png");
            this.icons.Images.SetKeyName(42, "RelationshipsHS.png");
            this.icons.Images.SetKeyName(43, "TextboxHS.png");
            this.icons.Images.SetKeyName(44, "LegendHS.png");
            this.icons.Images.SetKeyName(45, "RecycleBin.png");
            this.icons.Images.SetKeyName(46, "RightsRestrictedHS.png");
            this.icons.Images.SetKeyName(47, "Class.png");
            this.icons.Images.SetKeyName(48, "ClassGreyScale.jpeg");
            this.icons.Images.SetKeyName(49, "TYPEMaster.png");
            this.icons.Images.SetKeyName(50, "TypeMasterGreyScale.jpeg");
            this.icons.Images.SetKeyName(51, "Hierarchy.png");
            this.icons.Images.SetKeyName(52, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(53, "Database.png");
            this.icons.Images.SetKeyName(54, "DataBaseGreyScale2.jpeg");
            this.icons.Images.SetKeyName(55, "Server.png");
            this.icons.Images.SetKeyName(56, "ServerGreyScale.jpeg");
            this.icons.Images.SetKeyName(57, "Hierarchy.png");
            this.icons.Images.SetKeyName(58, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(59, "Folder_Closed.png");
            this.icons.Images.SetKeyName(60, "FolderClosedGrey.jpeg");
            this.icons.Images.SetKeyName(61, "Folder_Open.png");
            this.icons.Images.SetKeyName(62, "FolderOpenGrey.jpeg");
            this.icons.Images.SetKeyName(63, "DatabaseGear2.png");
            this.icons.Images.SetKeyName(64, "DatabaseGear2GreyScale.jpg");
            this.icons.Images.SetKeyName(65, "DatabaseLink2.gif");
            this.icons.Images.SetKeyName(66, "DatabaseLinkGreyScale.jpeg");
            // 
            // CreateObject
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 353);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCanel);
            this.Controls.Add(this.groupBoxKeywordMetadata);
            this.Controls.Add(this.groupBoxObjectName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateObject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Metadata Artifact";
            this.Load += new System.EventHandler(this.FormCreateObject_Load);
            this.groupBoxKeywordMetadata.ResumeLayout(false);
            this.groupBoxObjectName.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
