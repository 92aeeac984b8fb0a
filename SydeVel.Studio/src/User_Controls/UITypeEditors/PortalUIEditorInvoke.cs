/*
 * A property-grid type editor that opens a URL value instead of editing it. The modal edit style
 * makes the grid offer a button that calls EditValue. That call hands the value's text to the
 * shell and returns the value unchanged. PaintValue draws a web icon beside the value.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    internal class PortalUIEditorInvoke : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The shell launch happens only when the host supplies IWindowsFormsEditorService;
            // otherwise nothing is opened.
            IWindowsFormsEditorService svc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            
            object newValue = value;

            if (svc != null)
            {
                Process p = new Process();

                try
                {
                    p.StartInfo.UseShellExecute = true;
                    // With UseShellExecute the operating system opens the text with its default
                    // handler, such as a browser for a URL. A null value throws inside the try
                    // block and so also ends in the message box.
                    p.StartInfo.FileName = value.ToString();
                    p.Start();

                }
                catch (Exception)
                {
                    MessageBox.Show("Please check the URL value is a valid location", "Web Portal URL");
                }
            }
            // The original value is returned even after a launch or a failure, so the property
            // never changes here.
            return newValue;
        }
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override void PaintValue(PaintValueEventArgs e)
        {
            Bitmap b = ControlResources.Web;
            Rectangle r = e.Bounds;
            // The resource bitmap is made transparent and then stretched to fill the value's paint
            // bounds.
            b.MakeTransparent();
            e.Graphics.DrawImage(b, r);
        }
    }

}
