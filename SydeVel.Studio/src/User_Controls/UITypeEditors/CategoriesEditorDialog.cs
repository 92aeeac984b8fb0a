/*
 * Property-grid editor that opens a modal categories dialog for the object being edited. EditValue
 * takes the editor service from the provider and picks a dialog mode from the instance's runtime
 * type, and for a MetadataSource also from its current category's type. It then hands the object
 * to the dialog and shows it. The incoming value is always returned unchanged, so this editor
 * never gives the grid a new value. PaintValue draws a categories bitmap in the grid's small value
 * box.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using SydeVel.Studio.Dialogs;
using System.Windows.Forms.Design;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class CategoriesEditorDialog : UITypeEditor
    {
        private IWindowsFormsEditorService _service;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_service != null)
                {
                    // MetadataSource is tested first; ObjectType is only tried in the else branch,
                    // and any other instance type shows no dialog at all.
                    if (context.Instance as MetadataSource != null)
                    {
                        MetaModel.MetadataSource editor = (MetaModel.MetadataSource)context.Instance;
                        CategoriesEditor dialog = new CategoriesEditor();
                        // Semantics categories get their own mode; every other CurrentCategory
                        // type falls back to MetadataSourceCategories.
                        if (((MetadataSource)context.Instance).CurrentCategory.Type == DomainMappingTypes.Semantics)
                        {
                            dialog.Mode = CategoriesEditor.DisplayMode.SemanticsCategories;
                        }
                        else
                        {
                            dialog.Mode = CategoriesEditor.DisplayMode.MetadataSourceCategories;
                        }
                        dialog.DataSource = new MetadataSource();
                        dialog.DataSource = editor;
                        // Blocks until the dialog closes.
                        _service.ShowDialog(dialog);
                    }
                    else
                    {
                        if (context.Instance as ObjectType != null)
                        {
                            ObjectType editor = (ObjectType)context.Instance;
                            CategoriesEditor dialog = new CategoriesEditor();
                            dialog.Mode = CategoriesEditor.DisplayMode.TypeCategories;
                            // The ObjectType path hands the dialog a newly constructed
                            // MetadataSource and passes the edited type separately through
                            // ObjectType.
                            dialog.DataSource = new MetaModel.MetadataSource();
                            dialog.ObjectType = editor;
                            _service.ShowDialog(dialog);
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Modal makes the grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Returning true makes the grid call PaintValue for the value box.
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            System.Drawing.Bitmap image = ControlResources.Categories;
            System.Drawing.Rectangle image_size = e.Bounds;
            // Makes the bitmap's default transparent colour transparent before it is stretched to
            // e.Bounds.
            image.MakeTransparent();
            e.Graphics.DrawImage(image, image_size);
        }
    }
}
