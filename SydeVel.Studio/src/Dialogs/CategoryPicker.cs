/*
 * Shows a dialog where the user picks one or more repository categories from a tree that loads
 * lazily. The caller sets CategoryMappingType and Multiselect, calls InitializeData to build the
 * root and its first level, and then shows the form. Each time a branch is expanded, AfterExpand
 * fetches that node's children and gives each new child a placeholder so it can be expanded in
 * turn. After an OK result, the caller reads SelectedCategory for the highlighted node or
 * SelectedCategories for the checked nodes, and both values come from Category objects stored in
 * the node Tags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using SydeVel.Interface;
using SydeVel.MetaModel;
using SydeVel.Utilities;
using SydeVel.API;
using System.Collections.Generic;

namespace SydeVel.Studio.Dialogs
{
	public class CategoryPicker : Form 
	{

		// Variables ...
		private Category _OOCategory;
		/// <summary>
		/// The SelectedCategories getter rebuilds this collection on every read, so a value given
		/// to the setter is replaced the next time the property is read.
		/// </summary>
		private Categories _Categories;
		/// <summary>
		/// Chooses the dialog's title and icon on load and is passed to every data access query, so
		/// it also decides which category tree is fetched.
		/// </summary>
		public DomainMappingTypes CategoryMappingType = DomainMappingTypes.Custom;
		/// <summary>
		/// Only sets CheckBoxVisible on nodes as they are built. It does not change how
		/// SelectedCategory or SelectedCategories read the tree.
		/// </summary>
		public bool Multiselect = false;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.AdvTree.AdvTree advTreeCategoryPicker;
		private DevComponents.AdvTree.Node node1;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private ImageList icons;

		/// <summary>
		/// Returns the Tag of the selected node when it casts to Category; otherwise it keeps the
		/// last value, which starts as an empty Category from the constructor.
		/// </summary>
		public Category SelectedCategory 
		{
			get
			{
				if (advTreeCategoryPicker.SelectedNode != null)
				{
					// A null Tag casts without error, so selecting a node with no Tag returns null
					// and overwrites the stored value.
					try { _OOCategory = (Category)advTreeCategoryPicker.SelectedNode.Tag; }
					catch {}
				}
				return _OOCategory;
			}
			set{ _OOCategory = value; }
		}
		/// <summary>
		/// Walks the whole tree on every read and gathers the checked nodes into a fresh
		/// collection, and any failure partway through returns whatever was gathered so far.
		/// </summary>
		public Categories SelectedCategories 
		{
			get
			{
				if (advTreeCategoryPicker.Nodes != null)
				{
					_Categories = new Categories();
					try
					{
						foreach (Node node in advTreeCategoryPicker.Nodes)
						{
							RecurseCheckedNodes(node);
						}
					}
					catch (Exception)
					{
						
					}
				}
				return _Categories;
			}

			set{ _Categories = value; }
		}
		/// <summary>
		/// Depth first, so a checked parent is added before its checked descendants.
		/// </summary>
		private void RecurseCheckedNodes(Node oNode)
		{
			// The type test skips null Tags and Domain Tags, so a checked node holding a Domain is
			// never added.
			if (oNode.Checked && oNode.Tag is Category)
			{
				_Categories.Add((Category)oNode.Tag);
			}

			foreach (Node node in oNode.Nodes)
			{
				RecurseCheckedNodes(node);
			}
		}
		public CategoryPicker()
		{
			InitializeComponent();

			// These empty objects are what the getters return if no usable node has been selected
			// or checked.
			_OOCategory = new Category();
			_Categories = new Categories();
			this.Text = "Choose Categories";
		}
		/// <summary>
		/// Unlisted mapping types keep the title set in the constructor and the default icon.
		/// </summary>
		private void CategoryPicker_Load(object sender, System.EventArgs e)
		{
			switch (CategoryMappingType)
			{
				case DomainMappingTypes.ObjectType:
				{
					this.Icon = GDI.ImageToIcon(ControlResources.TYPEMaster);
					this.Text="Object Type Repository Categories";
					break;
				}
				case DomainMappingTypes.MetadataSource:
				{
					this.Icon = GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
					this.Text="Metadata Repository Categories";
					break;
				}
				case DomainMappingTypes.Semantics:
				{
					this.Icon = GDI.ImageToIcon(ControlResources.MetadataSourceIcon);
					this.Text="Business Semantics and Taxonomies Categories";
					break;
				}
				default:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Set CategoryMappingType and Multiselect before calling this. Both are read only while
		/// nodes are built, so changing them later does not affect nodes already shown.
		/// </summary>
		public void InitializeData()
		{
			// Clearing first removes the designer's node1 and any earlier tree, so calling this
			// again rebuilds the tree from scratch.
			advTreeCategoryPicker.Nodes.Clear();
			System.Windows.Forms.TreeNode oNode =  new System.Windows.Forms.TreeNode();
			// Deleted entries are excluded, and the Nodes of the returned root already hold the
			// first level of categories.
			oNode = Interface.DataAccess.GetRootCategoriesPickerTreeNode(CategoryMappingType, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

			Node mainNode = new Node();
			mainNode.ImageIndex = oNode.ImageIndex;


			// The label is overridden before it is copied to the root node, so the change shows in
			// the tree.
			if (CategoryMappingType == DomainMappingTypes.Semantics ) 
			{
				oNode.Text = "Business Semantics Categories";
			}

			mainNode.Text = oNode.Text;
			// This assumes the data layer returns bTreeNode instances. Any other TreeNode type
			// throws InvalidCastException here.
			mainNode.Tag = ((bTreeNode)oNode).oObject;

			if (Multiselect)
			{
				mainNode.CheckBoxVisible = true;
			}
			else
			{
				mainNode.CheckBoxVisible = false;
			}

			advTreeCategoryPicker.Nodes.Add(mainNode);
		
			// NOW THAT WE HAVE THE TOP, LETS GET THE FIRST LEVEL DOWN THIS TIME WITH AN EXPANDER
			Node subNode = new Node();
			// Each child gets a "loading..." placeholder, which gives it an expand button before
			// its real children are fetched.
			foreach(System.Windows.Forms.TreeNode node in oNode.Nodes)
			{										
				subNode = new Node();
				subNode.ImageIndex = node.ImageIndex;
				subNode.Text = node.Text;
				subNode.Tag = ((bTreeNode)node).oObject;
				if (Multiselect)
				{
					subNode.CheckBoxVisible = true;
				}
				else
				{
					subNode.CheckBoxVisible = false;
				}
				

				mainNode.Nodes.Add(subNode);

				// ADD EXPANDER NODE
				Node expanderNode = new Node();
				expanderNode.Text = "loading...";
				subNode.Nodes.Add(expanderNode);				
			}        

			advTreeCategoryPicker.Nodes[0].Expand();
		}
		/// <summary>
		/// Children are fetched on every expand and replace whatever was there, including the
		/// placeholder. Re-expanding a branch therefore rebuilds it and drops any checks set below
		/// it.
		/// </summary>
		private void advTreeCategoryPicker_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			// Nodes with a null Tag are left untouched, including the root if its object is null.
			if (e.Node.Tag != null)
			{
				if (e.Node.Tag.GetType().ToString().Trim() == " Domain")
				{
					e.Node.ImageIndex = 37;
					return;
				}
				
				System.Windows.Forms.TreeNode oNode = new System.Windows.Forms.TreeNode();
				// When the Tag is neither a Category nor a Domain, the empty TreeNode stays, so
				// the branch is cleared and left with no children.
				if (e.Node.Tag is Category)
				{
					// The selected category's ID is used as the parent key when its subcategories
					// are requested.
					oNode = Interface.DataAccess.GetSubCategoriesTreeNode(CategoryMappingType, ((Category)e.Node.Tag).ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
				}
				else if (e.Node.Tag is Domain)
				{
					oNode = Interface.DataAccess.GetSubCategoriesTreeNode(CategoryMappingType, ((Domain)e.Node.Tag).ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
				}

				// Clear Subnodes
				e.Node.Nodes.Clear();

				// NOW THAT WE HAVE THE TOP, LETS GET THE FIRST LEVEL DOWN THIS TIME WITH AN EXPANDER
				Node subNode = new Node();
				// New children get their own placeholders, so loading continues one level per
				// expand.
				foreach(bTreeNode node in oNode.Nodes)
				{										
					subNode = new Node();
					subNode.ImageIndex = node.ImageIndex;
					subNode.Text = node.Text;
					subNode.Tag = node.oObject;
					if (Multiselect)
					{
						subNode.CheckBoxVisible = true;
					}
					else
					{
						subNode.CheckBoxVisible = false;
					}
				

					// Children are added after the Clear above, so the placeholder is gone by the
					// time real entries appear.
					e.Node.Nodes.Add(subNode);

					// ADD EXPANDER NODE
					Node expanderNode = new Node();
					expanderNode.Text = "loading...";
					subNode.Nodes.Add(expanderNode);				
				}        




			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Setting OK before closing lets a caller that used ShowDialog tell a confirmed choice
			// apart from a cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// No DialogResult is set here, so a modal caller receives Cancel, which WinForms
			// assigns when a modal form closes with None.
			this.Close();
		}

		/// <summary>
		/// The components container owns the icons ImageList, so disposing the container releases
		/// the images as well.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the layout, loads the image list that node ImageIndex values point into, and
		/// wires the Load and AfterExpand handlers. The node1 entry it adds is removed by
		/// InitializeData.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryPicker));
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.advTreeCategoryPicker = new DevComponents.AdvTree.AdvTree();
			this.icons = new System.Windows.Forms.ImageList(this.components);
			this.node1 = new DevComponents.AdvTree.Node();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.advTreeCategoryPicker)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(334, 519);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 99;
			this.buttonOK.Text = "&Ok";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.Location = new System.Drawing.Point(425, 519);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 100;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// advTreeCategoryPicker
			// 
			this.advTreeCategoryPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreeCategoryPicker.AllowDrop = true;
			this.advTreeCategoryPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.advTreeCategoryPicker.BackColor = System.Drawing.SystemColors.Window;
			this.advTreeCategoryPicker.BackgroundStyle.Class = "TreeBorderKey";
			this.advTreeCategoryPicker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.advTreeCategoryPicker.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
			this.advTreeCategoryPicker.GridColumnLines = false;
			this.advTreeCategoryPicker.ImageList = this.icons;
			this.advTreeCategoryPicker.LicenseKey = "YOUR-LICENSE-KEY";
			this.advTreeCategoryPicker.Location = new System.Drawing.Point(12, 12);
			this.advTreeCategoryPicker.Name = "advTreeCategoryPicker";
			this.advTreeCategoryPicker.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
			this.advTreeCategoryPicker.NodesConnector = this.nodeConnector1;
			this.advTreeCategoryPicker.NodeStyle = this.elementStyle1;
			this.advTreeCategoryPicker.PathSeparator = ";";
			this.advTreeCategoryPicker.Size = new System.Drawing.Size(507, 491);
			this.advTreeCategoryPicker.Styles.Add(this.elementStyle1);
			this.advTreeCategoryPicker.TabIndex = 101;
			this.advTreeCategoryPicker.Text = "advTree1";
			this.advTreeCategoryPicker.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeCategoryPicker_AfterExpand);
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
			this.icons.Images.SetKeyName(67, "EditCodeHS.png");
			this.icons.Images.SetKeyName(68, "SearchWebHS.png");
			this.icons.Images.SetKeyName(69, "WebInsertHyperlinkHS.png");
			// 
			// node1
			// 
			this.node1.Expanded = true;
			this.node1.Name = "node1";
			this.node1.Text = "node1";
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// CategoryPicker
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(532, 554);
			this.Controls.Add(this.advTreeCategoryPicker);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategoryPicker";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Category Picker";
			this.Load += new System.EventHandler(this.CategoryPicker_Load);
			((System.ComponentModel.ISupportInitialize)(this.advTreeCategoryPicker)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
