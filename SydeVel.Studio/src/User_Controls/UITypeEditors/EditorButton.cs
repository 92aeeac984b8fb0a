/*
 * Draws a small button for a property editor, either as a three-dot dialog button or as a combo
 * drop-down arrow. IsDialog picks the look and repaints. Left mouse down and up toggle pushed,
 * which only the combo look uses to show the pressed state.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    internal class EditorButton : Button
    {
        #region Variables

        private bool dialog;
        private bool pushed;

        #endregion

        #region Constructor

        /// <summary>
        /// Not a tab stop and never the default button, so it stays out of the form's keyboard
        /// flow.
        /// </summary>
        public EditorButton()
        {
            SetStyle(ControlStyles.Selectable, true);
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;
            TabStop = false;
            IsDefault = false;
            dialog = false;
            Cursor = Cursors.Default;
        }

        #endregion

        #region Properties

        public bool IsDialog
        {
            get { return dialog; }
            set
            {
                dialog = value;
                Invalidate();
            }
        }

        #endregion

        #region Events

        protected override void OnMouseDown(MouseEventArgs args)
        {
            base.OnMouseDown(args);

            if (args.Button == MouseButtons.Left)
            {
                pushed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs args)
        {
            base.OnMouseUp(args);

            if (args.Button == MouseButtons.Left)
            {
                pushed = false;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graphics = pe.Graphics;
            Rectangle rc = ClientRectangle;

            if (dialog)
            {
                base.OnPaint(pe);

                // Centres three 2-pixel dots, 4 pixels apart, near the bottom edge. For a
                // 20-pixel-wide client area at X 0, x is 5, so the dots span 5 to 15 around the
                // centre at 10.
                int x = rc.X + rc.Width / 2 - 5;
                int y = rc.Bottom - 5;
                // Dots turn gray when the button is disabled.
                Brush p = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText);

                graphics.FillRectangle(p, x, y, 2, 2);
                graphics.FillRectangle(p, x + 4, y, 2, 2);
                graphics.FillRectangle(p, x + 8, y, 2, 2);

                p.Dispose();
            }
            else
                ControlPaint.DrawComboButton(graphics, ClientRectangle,
                    (!Enabled ?
                    ButtonState.Inactive : 
                    ((pushed == true) ? 
                    ButtonState.Pushed : 
                    ButtonState.Normal)));
            
        }

        #endregion
    }
}
