/*
 * Names five date and time display styles, one of them custom.
 */
using System.Windows.Forms;

namespace SydeVel.Interface.PropertyEditorControls
{
    public enum DateTimeTypes
    {
        CUSTOM,
        LONG_DATE_TIME,
        LONG_TIME,
        SHORT_DATE_TIME,
        SHORT_TIME,
    }
}
