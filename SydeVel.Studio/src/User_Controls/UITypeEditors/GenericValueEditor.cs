using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// An editing control for a value of any type: its UITypeEditor paints the value, its
    /// TypeConverter gives the standard values and their text.
    /// </summary>
    internal class GenericValueEditor : Control
    {
        public UITypeEditor Editor { get; set; }

        public TypeConverter Converter { get; set; }

        public bool ShowPreviewOnly { get; set; }

        public bool paintValueSupported
        {
            get { return Editor != null && Editor.GetPaintValueSupported(); }
        }

        public object[] GetStandardValues()
        {
            return Converter != null && Converter.GetStandardValuesSupported()
                ? Converter.GetStandardValues().Cast<object>().ToArray()
                : new object[0];
        }

        public string GetValueAsText(object value)
        {
            return Converter != null ? Converter.ConvertToString(value) : System.Convert.ToString(value);
        }
    }
}
