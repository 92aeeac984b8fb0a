/*
 * Presents a drop-down tree of categories for the mapping type in CategoryMappingType and records
 * the category the user picks. InitializeData runs on Load. It clears the tree, adds the root node
 * built by NavigationTreeHandlers and expands it. After that, opening any node loads its
 * subcategories on demand through AdvTree_AfterExpand. comboTree1_SelectionChanging lets the user
 * select only nodes whose tag wraps a Category; picking one stores it in SelectedCategory and
 * raises TextSelectionChanged. CategoryMappingType should be set before the control loads, because
 * both the root query and every expansion query use it.
 */
namespace SydeVel.Studio.User_Controls {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Data.SqlClient;
	using SydeVel.API;
	using SydeVel.ApplicationFramework;
	using SydeVel;
	using SydeVel.MetaModel;
	using DevComponents.DotNetBar;
	using DevComponents.AdvTree;
	using SydeVel.Studio.User_Controls.TreeHelpers;

	public class CategoriesDropDownPicker : System.Windows.Forms.UserControl {
		Category _OOCategory;
		/// <summary>
		/// Read at every tree query, so a change affects only nodes expanded afterwards unless
		/// InitializeData is called again to rebuild the root.
		/// </summary>
		public DomainMappingTypes CategoryMappingType;
		Category _SelectedCategory;

		/// <summary>Raised when a category is picked.</summary>
		public event EventHandler TextSelectionChanged;

		public Category SelectedCategory {
			get { 
				return _SelectedCategory; 
			}
			set { 
				_SelectedCategory = value; 
			}
		}

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.ComboTree comboTree1;
		private System.Windows.Forms.ImageList icons;
		private string _TextValue = "";

		public CategoriesDropDownPicker() {
			InitializeComponent();

			_OOCategory = new Category();
			// Listening to the inner tree's expand event lets children be fetched only when a node
			// is opened.
			comboTree1.AdvTree.AfterExpand += new AdvTreeNodeEventHandler(AdvTree_AfterExpand);
		}

		private void AdvTree_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e) {
			// Untagged nodes and nodes whose DomainType is Reference keep their children. For the
			// others, clearing first means each expansion replaces the children with a fresh query
			// that excludes deleted items.
			if (e.Node.Tag != null && ((AdvTreeTagItem) e.Node.Tag).DomainType != DomainTypes.Reference) {
				// The loading placeholder makes way for the children.
				e.Node.Nodes.Clear();

				// Category and Domain nodes both pass their own ID as the parent of the
				// subcategory query. A tag wrapping any other type leaves the node empty after the
				// clear.
				if (((AdvTreeTagItem) e.Node.Tag).oObject is Category) {
					NavigationTreeHandlers.CreateSubCategoriesTreeNodes(CategoryMappingType,
						((Category) ((AdvTreeTagItem) e.Node.Tag).oObject).ID,
						new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted),
						e.Node);
				} else if (((AdvTreeTagItem) e.Node.Tag).oObject is Domain) {
					NavigationTreeHandlers.CreateSubCategoriesTreeNodes(CategoryMappingType,
						((Domain) ((AdvTreeTagItem) e.Node.Tag).oObject).ID,
						new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted),
						e.Node);
				}
			}
		}

		public string TextValue {
			get {
				return _TextValue;
			}
			set {
				_TextValue = value;
				// Only this setter writes _TextValue; picking a node in the tree does not update
				// it.
				this.comboTree1.Text = value;
			}
		}

		public void InitializeData() {
			this.comboTree1.Nodes.Clear();

			DevComponents.AdvTree.Node CategoryDomainsNode = new Node();
			CategoryDomainsNode = NavigationTreeHandlers.GetRootCategoriesPickerTreeNode(CategoryMappingType,
				new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
			this.comboTree1.Nodes.Add(CategoryDomainsNode);
			this.comboTree1.Nodes[0].Expand();
		}
		
		private void CategoriesDropDownPicker_Load(object sender, System.EventArgs e) {
			InitializeData();
		}

		private void comboTree1_TextChanged(object sender, System.EventArgs e) {

		}


		/// <summary>
		/// A node without a tag, or one wrapping a Domain, is refused, so SelectedCategory keeps
		/// its previous value. The event is raised while the selection is still changing, with
		/// SelectedCategory already set.
		/// </summary>
		private void comboTree1_SelectionChanging(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e) {
			if (e.Node.Tag != null) {
				if (((AdvTreeTagItem) e.Node.Tag).oObject is Category) {
					this._SelectedCategory = (Category) ((AdvTreeTagItem) e.Node.Tag).oObject;
					TextSelectionChanged?.Invoke(this, EventArgs.Empty);
				} else {
					e.Cancel = true;
					return;
				}
			} else {
				e.Cancel = true;
				return;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesDropDownPicker));
			this.comboTree1 = new DevComponents.DotNetBar.Controls.ComboTree();
			this.icons = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// comboTree1
			// 
			this.comboTree1.BackColor = System.Drawing.SystemColors.Window;
			// 
			// 
			// 
			this.comboTree1.BackgroundStyle.Class = "TextBoxBorder";
			this.comboTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.comboTree1.ButtonClear.Visible = true;
			this.comboTree1.ButtonDropDown.Visible = true;
			this.comboTree1.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboTree1.DropDownHeight = 300;
			this.comboTree1.DropDownWidth = 300;
			this.comboTree1.ImageList = this.icons;
			this.comboTree1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.comboTree1.Location = new System.Drawing.Point(0, 0);
			this.comboTree1.Name = "comboTree1";
			this.comboTree1.Size = new System.Drawing.Size(353, 22);
			this.comboTree1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboTree1.TabIndex = 0;
			this.comboTree1.SelectionChanging += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(comboTree1_SelectionChanging);
			// 
			// icons
			// 
			this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("icons.ImageStream")));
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
			this.icons.Images.SetKeyName(67, "EditCodeHS.png");
			this.icons.Images.SetKeyName(68, "SearchWebHS.png");
			this.icons.Images.SetKeyName(69, "WebInsertHyperlinkHS.png");
			// 
			// CategoriesDropDownPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboTree1);
			this.Name = "CategoriesDropDownPicker";
			this.Size = new System.Drawing.Size(353, 26);
			this.Load += new System.EventHandler(this.CategoriesDropDownPicker_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
