/*
 * A borderless, owner-drawn list used as the drop-down of StandardValuesUIEditor. Each row is
 * drawn as a preview from the editor's UITypeEditor, as text, or as both, depending on
 * paintValueSupported and ShowPreviewOnly.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    internal class StandardValuesListBox : ListBox
    {
        #region Variables

        private GenericValueEditor editor;

        #endregion

        #region Constructors

        public StandardValuesListBox(GenericValueEditor control)
        {
            this.editor = control;
            this.BorderStyle = BorderStyle.None;
            this.IntegralHeight = false;
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        #endregion

        #region Methods

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is nothing to draw, so only the background is painted.
            if ((e.Index < 0) || (e.Index >= this.Items.Count))
            {
                return;
            }
            object value = this.Items[e.Index];
            Rectangle bounds = e.Bounds;
            if (editor.paintValueSupported) 
            {
                Pen p = new Pen(this.ForeColor);
                try 
                {
                    Rectangle r = e.Bounds;
                    // One pixel shorter so the outline drawn around the preview stays inside the
                    // row.
                    r.Height -= 1;

                    if (editor.ShowPreviewOnly) 
                    {
                        r.X += 2;
                        r.Width -= 5;
                    }
                    else 
                    {
                        // A 20-pixel swatch sits at X+2 and the text starts 22 pixels in. For
                        // bounds at X 0 and width 150, the swatch covers 2 to 22 and the text gets
                        // 22 to 150.
                        r.Width = 20;
                        r.X += 2;
                        bounds.X += 22;
                        bounds.Width -= 22;
                    }

					editor.Editor.PaintValue(value, e.Graphics, r);
                    
					e.Graphics.DrawRectangle(p, r);
                }
                finally 
                {
                    p.Dispose();
                }
            }
			// Text is drawn unless the row is a preview only and painting is supported.
			if (!editor.ShowPreviewOnly || !editor.paintValueSupported) 
            {
                Brush b = new SolidBrush(e.ForeColor);
                StringFormat f = new StringFormat();
                try 
                {
					e.Graphics.DrawString(editor.GetValueAsText(value), 
						this.Font, b, bounds, f);
                }
                finally 
                {
                    b.Dispose();
                    f.Dispose();
                }
            }
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // The extra pixel makes room for the preview outline.
            e.ItemHeight += 1;
        }

        #endregion
    }
}
