using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System;
using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{

	/// <summary>
	/// Editor for editing Code/Long Text data
	/// </summary>
	internal class CodeTextUIEditor : UITypeEditor
	{
		#region Methods

        /// <summary>
        /// Edit the Value
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context,
			IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService svc =
				provider.GetService(typeof(
				IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // The old value is returned if there is no service, the user cancels, or the user
            // declines the confirmation.
            object newValue = value;

			if(svc != null)
			{
				using(BodyEditor frm = new BodyEditor())
				{   
					// BodyEditor.Value is its window caption, which Load copies into the text box
					// before ReformatCode replaces the caption; an empty body is set too, or the
					// designer's caption would become the text.
					frm.Value = value == null ? string.Empty : value.ToString();
						
					// Shown through the editor service so the grid owns the dialog.
					if(svc.ShowDialog(frm)== DialogResult.OK)
					{
                        // A second confirmation after OK; declining keeps the old value.
                        if (MessageBoxes.AreYouSure("You have modified the Long Text. Are you sure you wish to accept this change!",
                            "Add or Replace Long Text Metadata"))
                        {
                            // Takes the plain text, not the highlighted HTML.
                            newValue = frm.textBoxInformation.Text;
                        }
					}
				}
			}

			return newValue;
		}

		/// <summary>
		/// Editor Mode
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            return  UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// UI can draw
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

        /// <summary>
        /// Custom icon on property
        /// </summary>
        /// <param name="e"></param>
        public override void PaintValue(PaintValueEventArgs e)
		{
			// Draws the icon into the small preview area the grid provides for this property.
			Bitmap bm =  ControlResources.TextboxHS;

			Rectangle r = e.Bounds;
			
			bm.MakeTransparent(); 
			
			e.Graphics.DrawImage(bm, r);
		}
		#endregion
	}
}
