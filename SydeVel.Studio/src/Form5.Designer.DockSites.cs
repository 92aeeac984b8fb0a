/*
 * Lays out the studio form's docked panes (search fields, object editor tree, data-dictionary grid
 * with navigator, and left, right and bottom dock sites), leaving most container items hidden.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Metro;


using SydeVel;
using SydeVel.MetaModel;
using SydeVel.Utilities;
using System.Deployment.Application;
using System.Xml.Serialization;
using SydeVel.Security;

using SydeVel.Notifications;

using DevComponents.DotNetBar.Rendering;




#endregion

namespace SydeVel.Studio
{
    public partial class Form5 : Form,  SydeVel.Notifications.IProcessingEvents
    {
        /// <summary>
        /// Only sets properties and hooks event handlers; every field it touches must already be
        /// constructed, or the first dereference throws.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            SydeVel.MetaModel.CustomProperty customProperty1 = new SydeVel.MetaModel.CustomProperty();
            SydeVel.MetaModel.MetadataObject metadataObject1 = new SydeVel.MetaModel.MetadataObject();
            SydeVel.MetaModel.ChangeInfo changeInfo1 = new SydeVel.MetaModel.ChangeInfo();
            SydeVel.MetaModel.ObjectType objectType1 = new SydeVel.MetaModel.ObjectType();
            SydeVel.MetaModel.VersionInfo versionInfo1 = new SydeVel.MetaModel.VersionInfo();
            // 
            // textBoxDropDown1
            // 
            this.textBoxDropDown1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxDropDown1.Name = "textBoxDropDown1";
            this.textBoxDropDown1.Size = new System.Drawing.Size(292, 22);
            this.textBoxDropDown1.TabIndex = 10;
            this.textBoxDropDown1.Text = "";
            this.textBoxDropDown1.WatermarkText = "Search Objects";
            // 
            // labelX114
            // 
            this.labelX114.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX114.Location = new System.Drawing.Point(13, 132);
            this.labelX114.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX114.Name = "labelX114";
            this.labelX114.Size = new System.Drawing.Size(95, 23);
            this.labelX114.TabIndex = 9;
            this.labelX114.Text = "Property Value";
            // 
            // labelX113
            // 
            this.labelX113.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX113.Location = new System.Drawing.Point(13, 100);
            this.labelX113.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX113.Name = "labelX113";
            this.labelX113.Size = new System.Drawing.Size(95, 23);
            this.labelX113.TabIndex = 8;
            this.labelX113.Text = "Comments";
            // 
            // labelX112
            // 
            this.labelX112.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX112.Location = new System.Drawing.Point(13, 71);
            this.labelX112.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX112.Name = "labelX112";
            this.labelX112.Size = new System.Drawing.Size(95, 23);
            this.labelX112.TabIndex = 7;
            this.labelX112.Text = "Description";
            // 
            // labelX111
            // 
            this.labelX111.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX111.Location = new System.Drawing.Point(13, 42);
            this.labelX111.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX111.Name = "labelX111";
            this.labelX111.Size = new System.Drawing.Size(95, 23);
            this.labelX111.TabIndex = 6;
            this.labelX111.Text = "Object Name";
            // 
            // textBoxX4
            // 
            this.textBoxX4.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX4.Border.Class = "TextBoxBorder";
            this.textBoxX4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX4.Location = new System.Drawing.Point(123, 132);
            this.textBoxX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxX4.Name = "textBoxX4";
            this.textBoxX4.Size = new System.Drawing.Size(277, 22);
            this.textBoxX4.TabIndex = 5;
            // 
            // textBoxX3
            // 
            this.textBoxX3.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX3.Border.Class = "TextBoxBorder";
            this.textBoxX3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX3.Location = new System.Drawing.Point(123, 98);
            this.textBoxX3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxX3.Name = "textBoxX3";
            this.textBoxX3.Size = new System.Drawing.Size(277, 22);
            this.textBoxX3.TabIndex = 4;
            // 
            // textBoxX2
            // 
            this.textBoxX2.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX2.Location = new System.Drawing.Point(123, 70);
            this.textBoxX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.Size = new System.Drawing.Size(277, 22);
            this.textBoxX2.TabIndex = 3;
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX1.Location = new System.Drawing.Point(123, 42);
            this.textBoxX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(277, 22);
            this.textBoxX1.TabIndex = 2;
            // 
            // buttonX2_FindNow
            // 
            this.buttonX2_FindNow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2_FindNow.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2_FindNow.Location = new System.Drawing.Point(671, 142);
            this.buttonX2_FindNow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonX2_FindNow.Name = "buttonX2_FindNow";
            this.buttonX2_FindNow.Size = new System.Drawing.Size(75, 23);
            this.buttonX2_FindNow.TabIndex = 1;
            this.buttonX2_FindNow.Text = "Find Now";
            this.buttonX2_FindNow.Click += new System.EventHandler(this.buttonX2_FindNow_Click);
            // 
            // panelDockContainerObjectEditor
            // 
            this.panelDockContainerObjectEditor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainerObjectEditor.Controls.Add(this.advTreeObjectEditing);
            this.panelDockContainerObjectEditor.Controls.Add(this.barEditObjectsGrid);
            this.panelDockContainerObjectEditor.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerObjectEditor.Name = "panelDockContainerObjectEditor";
            this.panelDockContainerObjectEditor.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainerObjectEditor.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerObjectEditor.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerObjectEditor.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerObjectEditor.Style.GradientAngle = 90;
            this.panelDockContainerObjectEditor.TabIndex = 8;
            // 
            // advTreeObjectEditing
            // 
            this.advTreeObjectEditing.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeObjectEditing.AllowDrop = true;
            this.advTreeObjectEditing.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeObjectEditing.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeObjectEditing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeObjectEditing.CellEdit = true;
            this.advTreeObjectEditing.Columns.Add(this.columnHeader1);
            this.advTreeObjectEditing.Columns.Add(this.columnHeader2);
            this.advTreeObjectEditing.Columns.Add(this.columnHeader3);
            this.advTreeObjectEditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeObjectEditing.FullRowSelect = false;
            this.advTreeObjectEditing.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
            this.advTreeObjectEditing.Location = new System.Drawing.Point(0, 25);
            this.advTreeObjectEditing.Name = "advTreeObjectEditing";
            this.advTreeObjectEditing.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node22,
            this.node23});
            this.advTreeObjectEditing.NodesConnector = this.nodeConnector3;
            this.advTreeObjectEditing.NodeStyle = this.elementStyle5;
            this.advTreeObjectEditing.PathSeparator = ";";
            this.advTreeObjectEditing.Size = new System.Drawing.Size(751, 491);
            this.advTreeObjectEditing.Styles.Add(this.elementStyle5);
            this.advTreeObjectEditing.TabIndex = 1;
            this.advTreeObjectEditing.Text = "advTree1";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Artifact Name";
            this.columnHeader1.Width.Absolute = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width.Absolute = 300;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Comments";
            this.columnHeader3.Width.Absolute = 300;
            // 
            // node22
            // 
            this.node22.Expanded = true;
            this.node22.Name = "node22";
            this.node22.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node24,
            this.node25});
            this.node22.Text = "node22";
            // 
            // node24
            // 
            this.node24.Name = "node24";
            this.node24.Text = "Sample";
            // 
            // node25
            // 
            this.node25.Cells.Add(this.cell17);
            this.node25.Cells.Add(this.cell18);
            this.node25.Cells.Add(this.cell19);
            this.node25.Name = "node25";
            this.node25.Text = "Another";
            // 
            // cell17
            // 
            this.cell17.Name = "cell17";
            this.cell17.StyleMouseOver = null;
            this.cell17.Text = "Value";
            // 
            // cell18
            // 
            this.cell18.Name = "cell18";
            this.cell18.StyleMouseOver = null;
            this.cell18.Text = "PName";
            // 
            // cell19
            // 
            this.cell19.Name = "cell19";
            this.cell19.StyleMouseOver = null;
            this.cell19.Text = "Pname2";
            // 
            // node23
            // 
            this.node23.Expanded = true;
            this.node23.Name = "node23";
            this.node23.Text = "node23";
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // barEditObjectsGrid
            // 
            this.barEditObjectsGrid.AntiAlias = true;
            this.barEditObjectsGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.barEditObjectsGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barEditObjectsGrid.Location = new System.Drawing.Point(0, 0);
            this.barEditObjectsGrid.Name = "barEditObjectsGrid";
            this.barEditObjectsGrid.Size = new System.Drawing.Size(751, 25);
            this.barEditObjectsGrid.Stretch = true;
            this.barEditObjectsGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barEditObjectsGrid.TabIndex = 0;
            this.barEditObjectsGrid.TabStop = false;
            this.barEditObjectsGrid.Text = "bar2";
            // 
            // panelDockContainer19
            // 
            this.panelDockContainer19.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer19.Controls.Add(this.dataGridViewDataDictionary);
            this.panelDockContainer19.Controls.Add(this.bindingNavigatorDataDictionary);
            this.panelDockContainer19.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer19.Name = "panelDockContainer19";
            this.panelDockContainer19.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer19.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer19.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer19.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer19.Style.GradientAngle = 90;
            this.panelDockContainer19.TabIndex = 10;
            // 
            // dataGridViewDataDictionary
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataDictionary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataDictionary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataDictionary.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDataDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataDictionary.EnableHeadersVisualStyles = false;
            this.dataGridViewDataDictionary.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewDataDictionary.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewDataDictionary.Name = "dataGridViewDataDictionary";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataDictionary.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDataDictionary.RowHeadersWidth = 300;
            this.dataGridViewDataDictionary.RowTemplate.Height = 24;
            this.dataGridViewDataDictionary.SelectAllSignVisible = false;
            this.dataGridViewDataDictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDataDictionary.Size = new System.Drawing.Size(751, 491);
            this.dataGridViewDataDictionary.TabIndex = 0;
            this.dataGridViewDataDictionary.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataDictionary_RowValidated);
            // 
            // bindingNavigatorDataDictionary
            // 
            this.bindingNavigatorDataDictionary.AddNewRecordButton = this.bindingNavigatorAddNewItem;
            this.bindingNavigatorDataDictionary.AntiAlias = true;
            this.bindingNavigatorDataDictionary.CanMove = false;
            this.bindingNavigatorDataDictionary.CountLabel = this.bindingNavigatorCountItem;
            this.bindingNavigatorDataDictionary.CountLabelFormat = "of {0}";
            this.bindingNavigatorDataDictionary.DeleteButton = this.bindingNavigatorDeleteItem;
            this.bindingNavigatorDataDictionary.Dock = System.Windows.Forms.DockStyle.Top;
            this.bindingNavigatorDataDictionary.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bindingNavigatorDataDictionary.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.buttonItemSaveAllDataDictionaryChanges});
            this.bindingNavigatorDataDictionary.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigatorDataDictionary.MoveFirstButton = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigatorDataDictionary.MoveLastButton = this.bindingNavigatorMoveLastItem;
            this.bindingNavigatorDataDictionary.MoveNextButton = this.bindingNavigatorMoveNextItem;
            this.bindingNavigatorDataDictionary.MovePreviousButton = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigatorDataDictionary.Name = "bindingNavigatorDataDictionary";
            this.bindingNavigatorDataDictionary.PositionTextBox = this.bindingNavigatorPositionItem;
            this.bindingNavigatorDataDictionary.Size = new System.Drawing.Size(751, 25);
            this.bindingNavigatorDataDictionary.Stretch = true;
            this.bindingNavigatorDataDictionary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bindingNavigatorDataDictionary.TabIndex = 2;
            this.bindingNavigatorDataDictionary.TabStop = false;
            this.bindingNavigatorDataDictionary.Text = "bindingNavigatorEx1";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "of {0}";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.BeginGroup = true;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.TextBoxWidth = 54;
            this.bindingNavigatorPositionItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BeginGroup = true;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // buttonItemSaveAllDataDictionaryChanges
            // 
            this.buttonItemSaveAllDataDictionaryChanges.Image = ControlResources.SaveAll;
            this.buttonItemSaveAllDataDictionaryChanges.Name = "buttonItemSaveAllDataDictionaryChanges";
            this.buttonItemSaveAllDataDictionaryChanges.Text = "buttonItem33";
            this.buttonItemSaveAllDataDictionaryChanges.Click += new System.EventHandler(this.buttonItemSaveAllDataDictionaryChanges_Click);
            // 
            // panelDockContainer21
            // 
            this.panelDockContainer21.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer21.Controls.Add(this.scanJobsDetailsMonitor1);
            this.panelDockContainer21.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer21.Name = "panelDockContainer21";
            this.panelDockContainer21.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer21.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer21.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer21.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer21.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer21.Style.GradientAngle = 90;
            this.panelDockContainer21.TabIndex = 13;
            // 
            // scanJobsDetailsMonitor1
            // 
            this.scanJobsDetailsMonitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanJobsDetailsMonitor1.Location = new System.Drawing.Point(0, 0);
            this.scanJobsDetailsMonitor1.Name = "scanJobsDetailsMonitor1";
            this.scanJobsDetailsMonitor1.Size = new System.Drawing.Size(751, 516);
            this.scanJobsDetailsMonitor1.TabIndex = 1;
            // 
            // panelDockContainer6
            // 
            this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer6.Controls.Add(this.integrationRules1);
            this.panelDockContainer6.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer6.Name = "panelDockContainer6";
            this.panelDockContainer6.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer6.Style.GradientAngle = 90;
            this.panelDockContainer6.TabIndex = 15;
            // 
            // integrationRules1
            // 
            this.integrationRules1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.integrationRules1.Location = new System.Drawing.Point(0, 0);
            this.integrationRules1.Name = "integrationRules1";
            this.integrationRules1.Size = new System.Drawing.Size(751, 516);
            this.integrationRules1.TabIndex = 0;
            // 
            // dockContainerItemStartPage
            // 
            this.dockContainerItemStartPage.Control = this.panelDockContainer4;
            this.dockContainerItemStartPage.Image = ControlResources.HomeHS;
            this.dockContainerItemStartPage.Name = "dockContainerItemStartPage";
            this.dockContainerItemStartPage.Text = "Start Page";
            this.dockContainerItemStartPage.Visible = false;
            // 
            // dockContainerItemObjectDetails
            // 
            this.dockContainerItemObjectDetails.Control = this.panelDockContainer15;
            this.dockContainerItemObjectDetails.Image = ControlResources.Class;
            this.dockContainerItemObjectDetails.Name = "dockContainerItemObjectDetails";
            this.dockContainerItemObjectDetails.Text = "Artifact Details";
            this.dockContainerItemObjectDetails.Visible = false;
            // 
            // dockContainerItem_Scanning
            // 
            this.dockContainerItem_Scanning.Control = this.panelDockContainer16;
            this.dockContainerItem_Scanning.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerItem_Scanning.Image")));
            this.dockContainerItem_Scanning.Name = "dockContainerItem_Scanning";
            this.dockContainerItem_Scanning.Text = "Metadata Adapters";
            this.dockContainerItem_Scanning.Visible = false;
            // 
            // dockContainerItemScanJobDetails
            // 
            this.dockContainerItemScanJobDetails.Control = this.panelDockContainerScanMonitor;
            this.dockContainerItemScanJobDetails.Name = "dockContainerItemScanJobDetails";
            this.dockContainerItemScanJobDetails.Text = "Scan Job Details";
            this.dockContainerItemScanJobDetails.Visible = false;
            // 
            // dockContainerItemSearchResults
            // 
            this.dockContainerItemSearchResults.Control = this.panelDockContainer17;
            this.dockContainerItemSearchResults.Image = ControlResources.FindHS;
            this.dockContainerItemSearchResults.Name = "dockContainerItemSearchResults";
            this.dockContainerItemSearchResults.Text = "Search";
            this.dockContainerItemSearchResults.Visible = false;
            // 
            // dockContainerItemEditObjects
            // 
            this.dockContainerItemEditObjects.Control = this.panelDockContainerObjectEditor;
            this.dockContainerItemEditObjects.Name = "dockContainerItemEditObjects";
            this.dockContainerItemEditObjects.Text = "Objects (Artifacts) Editor";
            this.dockContainerItemEditObjects.Visible = false;
            // 
            // dockContainerItemDataDictionary
            // 
            this.dockContainerItemDataDictionary.Control = this.panelDockContainer19;
            this.dockContainerItemDataDictionary.Name = "dockContainerItemDataDictionary";
            this.dockContainerItemDataDictionary.Text = "Data Dictionary Thesaurus";
            this.dockContainerItemDataDictionary.Visible = false;
            // 
            // dockContainerItemScanLogViewer
            // 
            this.dockContainerItemScanLogViewer.Control = this.panelDockContainer21;
            this.dockContainerItemScanLogViewer.Name = "dockContainerItemScanLogViewer";
            this.dockContainerItemScanLogViewer.Text = "Scan Jobs";
            this.dockContainerItemScanLogViewer.Visible = false;
            // 
            // dockContainerItemIntegrationRules
            // 
            this.dockContainerItemIntegrationRules.Control = this.panelDockContainer6;
            this.dockContainerItemIntegrationRules.Name = "dockContainerItemIntegrationRules";
            this.dockContainerItemIntegrationRules.Text = "Integration Rules";
            this.dockContainerItemIntegrationRules.Visible = false;
            // 
            // dockContainerItemCatalogIntegration
            // 
            this.dockContainerItemCatalogIntegration.Control = this.panelDockContainer7;
            this.dockContainerItemCatalogIntegration.Name = "dockContainerItemCatalogIntegration";
            this.dockContainerItemCatalogIntegration.Text = "Catalog Integration";
            this.dockContainerItemCatalogIntegration.Visible = false;
            // 
            // dockSiteLeftPane
            // 
            this.dockSiteLeftPane.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeftPane.Controls.Add(this.barRepositoryExplorer);
            this.dockSiteLeftPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeftPane.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.barRepositoryExplorer, 331, 547)))}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSiteLeftPane.Location = new System.Drawing.Point(0, 215);
            this.dockSiteLeftPane.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteLeftPane.Name = "dockSiteLeftPane";
            this.dockSiteLeftPane.Size = new System.Drawing.Size(334, 547);
            this.dockSiteLeftPane.TabIndex = 0;
            this.dockSiteLeftPane.TabStop = false;
            // 
            // barRepositoryExplorer
            // 
            this.barRepositoryExplorer.AccessibleDescription = "DotNetBar Bar (barRepositoryExplorer)";
            this.barRepositoryExplorer.AccessibleName = "DotNetBar Bar";
            this.barRepositoryExplorer.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barRepositoryExplorer.AutoSyncBarCaption = true;
            this.barRepositoryExplorer.CloseSingleTab = true;
            this.barRepositoryExplorer.Controls.Add(this.panelDockContainer2);
            this.barRepositoryExplorer.Controls.Add(this.panelDockContainer14);
            this.barRepositoryExplorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barRepositoryExplorer.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barRepositoryExplorer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerMetadataNavigator,
            this.dockContainerItemRepositoryDesigner});
            this.barRepositoryExplorer.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barRepositoryExplorer.Location = new System.Drawing.Point(0, 0);
            this.barRepositoryExplorer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barRepositoryExplorer.Name = "barRepositoryExplorer";
            this.barRepositoryExplorer.SelectedDockTab = 0;
            this.barRepositoryExplorer.Size = new System.Drawing.Size(331, 547);
            this.barRepositoryExplorer.Stretch = true;
            this.barRepositoryExplorer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barRepositoryExplorer.TabIndex = 0;
            this.barRepositoryExplorer.TabStop = false;
            this.barRepositoryExplorer.Text = "Metadata Navigator";
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer2.Controls.Add(this.metadataNavigationTree1);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(325, 496);
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // metadataNavigationTree1
            // 
            this.metadataNavigationTree1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.metadataNavigationTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataNavigationTree1.Location = new System.Drawing.Point(0, 0);
            this.metadataNavigationTree1.Name = "metadataNavigationTree1";
            this.metadataNavigationTree1.Size = new System.Drawing.Size(325, 496);
            this.metadataNavigationTree1.TabIndex = 0;
            this.metadataNavigationTree1.NavigationSelectedIndexChanged += new SydeVel.Studio.User_Controls.MetadataNavigationTree.NavigatorSelectedIndexChanged(this.metadataNavigationTree1_NavigationSelectedIndexChangedHistory);
            // 
            // panelDockContainer14
            // 
            this.panelDockContainer14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer14.Controls.Add(this.metaModelDesigner1);
            this.panelDockContainer14.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer14.Name = "panelDockContainer14";
            this.panelDockContainer14.Size = new System.Drawing.Size(325, 496);
            this.panelDockContainer14.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer14.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer14.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer14.Style.GradientAngle = 90;
            this.panelDockContainer14.TabIndex = 5;
            // 
            // metaModelDesigner1
            // 
            this.metaModelDesigner1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.metaModelDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metaModelDesigner1.Location = new System.Drawing.Point(0, 0);
            this.metaModelDesigner1.Name = "metaModelDesigner1";
            this.metaModelDesigner1.Size = new System.Drawing.Size(325, 496);
            this.metaModelDesigner1.TabIndex = 0;
            this.metaModelDesigner1.NodeMouseClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.metaModelDesigner1_NodeMouseClick);
            // 
            // dockContainerMetadataNavigator
            // 
            this.dockContainerMetadataNavigator.Control = this.panelDockContainer2;
            this.dockContainerMetadataNavigator.Image = ControlResources.QuavoDexrary;
            this.dockContainerMetadataNavigator.Name = "dockContainerMetadataNavigator";
            this.dockContainerMetadataNavigator.Text = "Metadata Navigator";
            // 
            // dockContainerItemRepositoryDesigner
            // 
            this.dockContainerItemRepositoryDesigner.Control = this.panelDockContainer14;
            this.dockContainerItemRepositoryDesigner.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerItemRepositoryDesigner.Image")));
            this.dockContainerItemRepositoryDesigner.Name = "dockContainerItemRepositoryDesigner";
            this.dockContainerItemRepositoryDesigner.Text = "Repository Designer";
            // 
            // dockSiteRightPane
            // 
            this.dockSiteRightPane.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRightPane.Controls.Add(this.bar3);
            this.dockSiteRightPane.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRightPane.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar3, 414, 547)))}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSiteRightPane.Location = new System.Drawing.Point(1091, 215);
            this.dockSiteRightPane.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteRightPane.Name = "dockSiteRightPane";
            this.dockSiteRightPane.Size = new System.Drawing.Size(417, 547);
            this.dockSiteRightPane.TabIndex = 1;
            this.dockSiteRightPane.TabStop = false;
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.AutoSyncBarCaption = true;
            this.bar3.BarType = DevComponents.DotNetBar.eBarType.DockWindow;
            this.bar3.CloseSingleTab = true;
            this.bar3.Controls.Add(this.panelDockContainer13);
            this.bar3.Controls.Add(this.panelDockContainer8);
            this.bar3.Controls.Add(this.panelDockContainer9);
            this.bar3.Controls.Add(this.panelDockContainer3);
            this.bar3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemProperties,
            this.dockContainerItemObjectPicker,
            this.dockContainerItemLineageGroups,
            this.dockContainerItemUserGroups});
            this.bar3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar3.Location = new System.Drawing.Point(3, 0);
            this.bar3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bar3.Name = "bar3";
            this.bar3.SelectedDockTab = 0;
            this.bar3.Size = new System.Drawing.Size(414, 547);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar3.TabIndex = 0;
            this.bar3.TabStop = false;
            this.bar3.Text = "Properties";
            // 
            // panelDockContainer13
            // 
            this.panelDockContainer13.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer13.Controls.Add(this.metadataPropertiesEditor1);
            this.panelDockContainer13.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer13.Name = "panelDockContainer13";
            this.panelDockContainer13.Size = new System.Drawing.Size(408, 496);
            this.panelDockContainer13.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer13.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer13.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer13.Style.GradientAngle = 90;
            this.panelDockContainer13.TabIndex = 4;
            // 
            // metadataPropertiesEditor1
            // 
            customProperty1.DefaultValue = null;
            customProperty1.Disabled = false;
            customProperty1.InputMask = null;
            customProperty1.MetadataDescription = null;
            customProperty1.Ordinal = ((long)(0));
            customProperty1.ReadOnly = false;
            customProperty1.Tag = null;
            customProperty1.ValidValues = new string[0];
            customProperty1.ValueRequired = false;
            this.metadataPropertiesEditor1.CustomProperty = customProperty1;
            this.metadataPropertiesEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataPropertiesEditor1.Location = new System.Drawing.Point(0, 0);
            metadataObject1.Body = null;
            changeInfo1.ActionComments = null;
            changeInfo1.ActionedBy = "WORKSTATION-01\\designer";
            changeInfo1.ChangeComments = "No Comments Provided.";
            changeInfo1.ChangedItem = null;
            changeInfo1.ChangeSource = null;
            changeInfo1.CheckSum = null;
            changeInfo1.DeletedItem = null;
            changeInfo1.GUID = null;
            changeInfo1.IndexKey = ((long)(0));
            changeInfo1.NewItem = null;
            changeInfo1.Status = SydeVel.MetaModel.ChangeInfo.ChangeStatus.StatusPending;
            changeInfo1.TimeStamp = "3/5/2014 1:05:09 AM";
            metadataObject1.Change_Info = changeInfo1;
            metadataObject1.ChangedBy = null;
            metadataObject1.CheckedOut = false;
            metadataObject1.Checksum = null;
            metadataObject1.ChildCount = ((long)(0));
            metadataObject1.Comments = "No Comments ";
            metadataObject1.Deleted = false;
            metadataObject1.Description = "No Description";
            metadataObject1.ElementID = null;
            metadataObject1.GUID = null;
            metadataObject1.ID = ((long)(0));
            metadataObject1.IsDirty = false;
            metadataObject1.IsPartOfStrongTaxonomy = false;
            metadataObject1.LastUpdated = null;
            metadataObject1.LineageUrl = null;
            metadataObject1.MetadataCatalog = null;
            metadataObject1.MetadataSource = null;
            metadataObject1.Name = null;
            metadataObject1.ObjectTypeID = ((long)(0));
            metadataObject1.ObjectTypeName = null;
            metadataObject1.Parent = "";
            metadataObject1.ParentElementID = null;
            metadataObject1.ParentGUID = null;
            metadataObject1.ParentId = ((long)(0));
            metadataObject1.PublicationMode = SydeVel.MetaModel.PublicationMode.Published;
            metadataObject1.SourceChecksum = null;
            metadataObject1.szProperties = null;
            metadataObject1.Tag = null;
            objectType1.MetadataDescription = null;
            objectType1.ObjectTypeCategories = ((System.Collections.Generic.List<string>)(resources.GetObject("objectType1.ObjectTypeCategories")));
            objectType1.RuleSet = ((System.Collections.Generic.List<string>)(resources.GetObject("objectType1.RuleSet")));
            objectType1.Tag = null;
            metadataObject1.TaxonomyParentObjectType = objectType1;
            versionInfo1.Build = SydeVel.MetaModel.VersionInfo.VersionBuild.Production;
            versionInfo1.CheckSum = null;
            versionInfo1.Description = "This Object is un-versioned.";
            versionInfo1.GUID = null;
            versionInfo1.IndexKey = ((long)(0));
            versionInfo1.MajorRevision = 1;
            versionInfo1.MinorRevision = 0;
            versionInfo1.ModifiedBy = "WORKSTATION-01\\designer";
            versionInfo1.ModifiedTime = "3/5/2014 1:05:09 AM";
            versionInfo1.RepositoryBuild = null;
            versionInfo1.RepositoryVersion = null;
            versionInfo1.VersionType = SydeVel.MetaModel.VersionInfo.VersionTypes.Unversioned;
            metadataObject1.VersionInfo = versionInfo1;
            this.metadataPropertiesEditor1.MetadataObject = metadataObject1;
            this.metadataPropertiesEditor1.Name = "metadataPropertiesEditor1";
            this.metadataPropertiesEditor1.Object = null;
            this.metadataPropertiesEditor1.Size = new System.Drawing.Size(408, 496);
            this.metadataPropertiesEditor1.TabIndex = 0;
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer8.Controls.Add(this.metadataNavigationTreeObjectPicker);
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(408, 496);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 2;
            // 
            // metadataNavigationTreeObjectPicker
            // 
            this.metadataNavigationTreeObjectPicker.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.metadataNavigationTreeObjectPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataNavigationTreeObjectPicker.Location = new System.Drawing.Point(0, 0);
            this.metadataNavigationTreeObjectPicker.Name = "metadataNavigationTreeObjectPicker";
            this.metadataNavigationTreeObjectPicker.Size = new System.Drawing.Size(408, 496);
            this.metadataNavigationTreeObjectPicker.TabIndex = 0;
            this.metadataNavigationTreeObjectPicker.NodeMouseClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.metadataNavigationTreeObjectPicker_NodeMouseClick);
            this.metadataNavigationTreeObjectPicker.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.metadataNavigationTreeObjectPicker_NodeMouseDown);
            // 
            // panelDockContainer9
            // 
            this.panelDockContainer9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer9.Controls.Add(this.textBoxX5);
            this.panelDockContainer9.Controls.Add(this.bar4);
            this.panelDockContainer9.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer9.Name = "panelDockContainer9";
            this.panelDockContainer9.Size = new System.Drawing.Size(408, 496);
            this.panelDockContainer9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer9.Style.GradientAngle = 90;
            this.panelDockContainer9.TabIndex = 3;
            // 
            // textBoxX5
            // 
            this.textBoxX5.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX5.Border.Class = "TextBoxBorder";
            this.textBoxX5.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX5.Location = new System.Drawing.Point(0, 29);
            this.textBoxX5.Multiline = true;
            this.textBoxX5.Name = "textBoxX5";
            this.textBoxX5.Size = new System.Drawing.Size(408, 467);
            this.textBoxX5.TabIndex = 1;
            // 
            // bar4
            // 
            this.bar4.AntiAlias = true;
            this.bar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem32});
            this.bar4.Location = new System.Drawing.Point(0, 0);
            this.bar4.Name = "bar4";
            this.bar4.Size = new System.Drawing.Size(408, 29);
            this.bar4.Stretch = true;
            this.bar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar4.TabIndex = 0;
            this.bar4.TabStop = false;
            this.bar4.Text = "bar4";
            // 
            // buttonItem32
            // 
            this.buttonItem32.Name = "buttonItem32";
            this.buttonItem32.Text = "PlaceHolder";
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer3.Controls.Add(this.userGroupsNavigation1);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(408, 496);
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 0;
            // 
            // userGroupsNavigation1
            // 
            this.userGroupsNavigation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userGroupsNavigation1.Location = new System.Drawing.Point(0, 0);
            this.userGroupsNavigation1.Name = "userGroupsNavigation1";
            this.userGroupsNavigation1.Size = new System.Drawing.Size(408, 496);
            this.userGroupsNavigation1.TabIndex = 0;
            // 
            // dockContainerItemProperties
            // 
            this.dockContainerItemProperties.Control = this.panelDockContainer13;
            this.dockContainerItemProperties.Image = ControlResources.TYPEMaster;
            this.dockContainerItemProperties.Name = "dockContainerItemProperties";
            this.dockContainerItemProperties.Text = "Properties";
            // 
            // dockContainerItemObjectPicker
            // 
            this.dockContainerItemObjectPicker.Control = this.panelDockContainer8;
            this.dockContainerItemObjectPicker.Image = ControlResources.Class;
            this.dockContainerItemObjectPicker.Name = "dockContainerItemObjectPicker";
            this.dockContainerItemObjectPicker.Text = "Object Picker";
            // 
            // dockContainerItemLineageGroups
            // 
            this.dockContainerItemLineageGroups.Control = this.panelDockContainer9;
            this.dockContainerItemLineageGroups.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerItemLineageGroups.Image")));
            this.dockContainerItemLineageGroups.Name = "dockContainerItemLineageGroups";
            this.dockContainerItemLineageGroups.Text = "Lineage Groups";
            this.dockContainerItemLineageGroups.Visible = false;
            // 
            // dockContainerItemUserGroups
            // 
            this.dockContainerItemUserGroups.Control = this.panelDockContainer3;
            this.dockContainerItemUserGroups.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerItemUserGroups.Image")));
            this.dockContainerItemUserGroups.Name = "dockContainerItemUserGroups";
            this.dockContainerItemUserGroups.Text = "User/Groups";
            this.dockContainerItemUserGroups.Visible = false;
            // 
            // dockSiteBottomForm
            // 
            this.dockSiteBottomForm.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottomForm.Controls.Add(this.barStatusBar);
            this.dockSiteBottomForm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottomForm.Location = new System.Drawing.Point(0, 957);
            this.dockSiteBottomForm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteBottomForm.Name = "dockSiteBottomForm";
            this.dockSiteBottomForm.Size = new System.Drawing.Size(1508, 40);
            this.dockSiteBottomForm.TabIndex = 7;
            this.dockSiteBottomForm.TabStop = false;
            // 
            // barStatusBar
            // 
            this.barStatusBar.AccessibleDescription = "DotNetBar Bar (barStatusBar)";
            this.barStatusBar.AccessibleName = "DotNetBar Bar";
            this.barStatusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barStatusBar.AutoSyncBarCaption = true;
            this.barStatusBar.CloseSingleTab = true;
            this.barStatusBar.Controls.Add(this.panelDockContainer12);
            this.barStatusBar.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.barStatusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barStatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem4});
            this.barStatusBar.Location = new System.Drawing.Point(0, 0);
            this.barStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barStatusBar.Name = "barStatusBar";
            this.barStatusBar.Size = new System.Drawing.Size(1508, 39);
            this.barStatusBar.Stretch = true;
            this.barStatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barStatusBar.TabIndex = 1;
            this.barStatusBar.TabStop = false;
            // 
            // panelDockContainer12
            // 
            this.panelDockContainer12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer12.Controls.Add(this.panelEx2);
            this.panelDockContainer12.Location = new System.Drawing.Point(3, 3);
            this.panelDockContainer12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer12.Name = "panelDockContainer12";
            this.panelDockContainer12.Size = new System.Drawing.Size(1502, 32);
            this.panelDockContainer12.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer12.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer12.Style.GradientAngle = 90;
            this.panelDockContainer12.TabIndex = 7;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        }
    }
}
