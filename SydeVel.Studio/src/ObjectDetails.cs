/*
 * Shows a read-only summary of one metadata object: the designer part lays out disabled text
 * boxes, and InitializeValues copies the object's fields into them. Set CurrentMetadataObject
 * before calling InitializeValues. Each call copies the values once, so later changes to the
 * object appear only after another call.
 */
using System.Windows.Forms;

using SydeVel;

namespace SydeVel.Studio
{
    public partial class ObjectDetails : UserControl
    {
        /// <summary>
        /// Must be assigned before InitializeValues runs; if it is null, that call throws.
        /// </summary>
        public MetaModel.MetadataObject CurrentMetadataObject;

        public ObjectDetails()
        {
            InitializeComponent();

        }

        public void InitializeValues()
        {
            textBoxChangedBy.Text = CurrentMetadataObject.ChangedBy;
            textBoxGuid.Text = CurrentMetadataObject.GUID;
            textBoxLastChanged.Text = CurrentMetadataObject.LastUpdated;
            textBoxMetadataCatalog.Text = CurrentMetadataObject.MetadataCatalog;
            textBoxMetadataSource.Text = CurrentMetadataObject.MetadataSource;
            textBoxObjectID.Text = CurrentMetadataObject.ID.ToString();
            textBoxObjectName.Text = CurrentMetadataObject.Name;
            textBoxObjectType.Text = CurrentMetadataObject.ObjectTypeName;
            textBoxObjectTypeId.Text = CurrentMetadataObject.ObjectTypeID.ToString();
            textBoxParent.Text = CurrentMetadataObject.Parent;
            textBoxParentID.Text = CurrentMetadataObject.ParentId.ToString();
            textBoxStatus.Text = CurrentMetadataObject.PublicationMode.ToString();
        }

    }
}
