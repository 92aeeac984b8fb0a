/*
 * Shows a property's standard values in a drop-down list and returns the chosen one. The service
 * and the StandardValuesListBox are created on first use and reused on later calls of the same
 * instance. Each call refills the list from GetStandardValues and sizes it. Selecting an item
 * closes the drop-down, and DropDownControl then returns.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System;
using System.Drawing;
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    internal class StandardValuesUIEditor : UITypeEditor
    {
        #region Variables

        private GenericValueEditor editor;
        private StandardValuesListBox listbox;
        private IWindowsFormsEditorService edSvc;

        #endregion

        #region Constructors

        public StandardValuesUIEditor(GenericValueEditor editor)
        {
            this.editor = editor;
        }

        public StandardValuesUIEditor()
        {

        }

        #endregion

        #region Methods

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider, object value)
        {
            if (edSvc == null)
            {
                // Cached from the first provider seen; later providers are not consulted.
                edSvc = (IWindowsFormsEditorService)provider.GetService(
                    typeof(IWindowsFormsEditorService));
            }
            if (edSvc != null)
            {
                if (listbox == null)
                {
                    listbox = new StandardValuesListBox(editor);
                    listbox.SelectedIndexChanged += 
						new EventHandler(OnListBoxChanged);
                }

                object[] standardValues = editor.GetStandardValues();

                listbox.Items.Clear();

                int maxWidth = 0;
                Font font = listbox.Font;
                using (Graphics g = listbox.CreateGraphics()) 
                {
                    foreach (object item in standardValues) 
                    {
                        // Duplicate standard values are added once.
                        if (!listbox.Items.Contains(item)) 
                        {
                            string itemText = 
								editor.GetValueAsText(item);
                            // Widths are measured only when text will be drawn beside or instead
                            // of a preview.
                            if (!editor.ShowPreviewOnly) 
                            {
                                maxWidth = (int)System.Math.Max((float)maxWidth, 
									g.MeasureString(itemText, font).Width);
                            }
                            listbox.Items.Add(item);
                        }
                    }
                }
                if (editor.paintValueSupported) 
                {
                    // increase width calculated for the icon
                    maxWidth += 24;
                }
                Rectangle rect = editor.Bounds;
                // Preselects the current value. If the value is not in the list, nothing is
                // selected.
                listbox.SelectedItem = value;
				// At least one text line tall (font height plus 2) and at most 200 pixels. With a
				// 13-pixel font and a PreferredHeight of 340, the height is 200.
				listbox.Height = Math.Max(font.Height + 2,
					Math.Min(200, listbox.PreferredHeight));
                // Never narrower than the editor's own bounds.
                listbox.Width = Math.Max(maxWidth, rect.Width);
                edSvc.DropDownControl(listbox);
                // With no selection, for example after dismissing the drop-down, the original
                // value comes back.
                if(listbox.SelectedItem != null)
					return listbox.SelectedItem;
                return value;
            }
            return value;
        }
        /// <summary>
        /// Any selection change ends the drop-down, so one click picks the value.
        /// </summary>
        private void OnListBoxChanged(object sender, EventArgs e)
        {
            edSvc.CloseDropDown();
        }

        #endregion
    }
}
