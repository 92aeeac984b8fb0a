/*
 * Makes DevComponents AdvPropertyGrid properties read-only. One helper adds a read-only
 * PropertySettings entry for each public property found by reflection. The other switches on
 * ReadOnly for settings that already exist in a MetadataPropertiesEditor's grid.
 */
using System.Reflection;
using DevComponents.DotNetBar;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public static class PropertyGridHelpers
    {
        public static void SetPropertyGridReadOnly(object CurrentSelectedObject, AdvPropertyGrid PropertyGrid)
        {
            // Each call adds new entries by property name without checking for names already
            // present in PropertySettings.
            System.Reflection.PropertyInfo[] pProperties = CurrentSelectedObject.GetType().GetProperties();

            foreach (System.Reflection.PropertyInfo pi in pProperties)
            {
                PropertySettings ps = new PropertySettings(pi.Name);

                ps.ReadOnly = true;
                PropertyGrid.PropertySettings.Add(ps);
            }
        }

        public static void SetMetadataPropertyGridReadOnly(MetadataPropertiesEditor editor)
        {
            // Only settings already in the collection are changed; properties that have no entry
            // keep their current behaviour.
            foreach (DevComponents.DotNetBar.PropertySettings p in editor.advPropertyGrid_PropertyEditor.PropertySettings)
            {
                if (p.ReadOnly == false)
                {
                    p.ReadOnly = true;
                }
            }
        }
    }
}
