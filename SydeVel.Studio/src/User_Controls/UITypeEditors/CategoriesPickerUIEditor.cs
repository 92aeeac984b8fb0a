using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal editor for a category list value: opens the CategoryPicker and returns the name of
    /// the category picked. The picker lists the categories of the custom property definition's
    /// DomainMappingType: the definition shown, or the one of an artifact's property.
    /// </summary>
    public class CategoriesPickerUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc != null)
            {
                using (CategoryPicker dlg = new CategoryPicker())
                {
                    if (context != null && context.Instance is VirtualPropertiesObject && context.PropertyDescriptor != null)
                    {
                        // An artifact's category list property: its definition names the categories.
                        long objectTypeId = Convert.ToInt64(((VirtualPropertiesObject)context.Instance).GetPropertyValue("Object Type ID"));
                        dlg.CategoryMappingType = new Repository().GetCustomProperty(context.PropertyDescriptor.Name.TrimEnd(), objectTypeId).DomainMappingType;
                    }
                    else if (context != null && context.Instance != null)
                    {
                        foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(context.Instance))
                        {
                            if (pd != null && pd.Name == "DomainMappingType")
                            {
                                dlg.CategoryMappingType = (DomainMappingTypes)pd.GetValue(context.Instance);
                            }
                        }
                    }
                    dlg.InitializeData();
                    edSvc.ShowDialog(dlg);

                    // As in the categories editor, an ID above zero means a category was picked.
                    if (dlg.SelectedCategory != null && dlg.SelectedCategory.ID > 0)
                    {
                        value = dlg.SelectedCategory.Name;
                    }
                }
            }

            return value;
        }
    }
}
