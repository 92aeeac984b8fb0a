/*
 * Bit flags marking which editing features are disabled; each member is a distinct bit, so values
 * combine with bitwise OR and zero disables nothing.
 */
using System;
using System.Windows.Forms;

using SydeVel.Studio.User_Controls;

namespace SydeVel.Studio.Security
{
    [Flags]
    public enum SecurityDisableFlags
    {
        none                    = 0,
        CustomProperties        = 0x01,
        DescriptionComments     = 0x02,
        RunScan                 = 0x04,
        LinkedDocumentsEditing  = 0x08,
        CategoriesEditing       = 0x10,
        BodyEditor              = 0x20,
        MetaModelTypesEditing   = 0x40
    }
}
