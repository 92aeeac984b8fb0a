namespace OLEDBImportAdapter {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SydeVel.Adapter.DataModel;
    using SydeVel.Utilities;

    /// <summary>
    /// Form to preview meta object details
    /// </summary>
    public partial class MetaObjectPreview : Form {
        BindingRangeList<MetaObjectLite> mMetaObjects = new BindingRangeList<MetaObjectLite>();
        /// <summary>
        /// A BindingList, so the grid refreshes on each Clear and Add without rebinding.
        /// </summary>
        BindingList<KeyValuePair<string, string>> mObjectProperties = new BindingList<KeyValuePair<string, string>>();

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="metaObjects"></param>
        public MetaObjectPreview( IList metaObjects ) {
            // The grid is bound and the list filled before the combo box gets its DataSource.
            // Binding the combo box then raises SelectedIndexChanged against a full list.
            this.InitializeComponent();

            // Add binding to the property grid
            this.dgvProperties.DataSource = this.mObjectProperties;

            // Load the meta objects list
            this.mMetaObjects.AddRange( metaObjects );

            // Bind to the combo box
            this.cmboMetaObjects.DataSource = this.mMetaObjects;
            // This must match the MetaObjectLite property name. If the property is renamed, the
            // combo box shows the wrong text and no error is raised.
            this.cmboMetaObjects.DisplayMember = "Name";
            // With no objects, setting SelectedIndex to 0 would throw ArgumentOutOfRangeException.
            if( 0 < this.mMetaObjects.Count ) {
                this.cmboMetaObjects.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Close button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click( object sender, EventArgs e ) {
            this.Close();
        }


        /// <summary>
        /// Bind the text fields and properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmboMetaObjects_SelectedIndexChanged( object sender, EventArgs e ) {
            // No ValueMember is set, so SelectedValue is the whole MetaObjectLite item.
            MetaObjectLite metaObject = (MetaObjectLite)this.cmboMetaObjects.SelectedValue;
            this.tbName.Text = metaObject.Name;
            this.tbDescription.Text = metaObject.Description;
            this.tbComments.Text = metaObject.Comments;
            this.tbBodyLongText.Text = metaObject.Body;
            this.tbObjectType.Text = metaObject.ObjectType;
            // The list is cleared first so properties of the previously selected object do not
            // remain.
            this.mObjectProperties.Clear();
            foreach( KeyValuePair<string, string> item in metaObject.Properties ) {
                this.mObjectProperties.Add( item );
            }
        }
    }
}
