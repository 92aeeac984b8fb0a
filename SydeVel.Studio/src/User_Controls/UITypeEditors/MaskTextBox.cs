using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// A property-grid inline editor that edits the value through a MaskedTextBoxAdv, using the
    /// mask taken from the property's MaskAttribute.
    /// </summary>
    public class MaskTextBox: DevComponents.DotNetBar.PropertyValueEditor
    {
        public MaskTextBox()
        {
        }

   /// <summary>
   /// Creates the editor object used to edit the item value
   /// </summary>
   /// <param name="propertyDescriptor">Specifies the property descriptor for the save value. This value can be used to associate the created editor with a property.</param>
   /// <param name="targetObject">Specifies the target object. If propertyDescriptor is null, this value can be used to determine the actual save value object.</param>
   /// <returns></returns>
   /// <remarks>This method is invoked when inline editor is activated to retrieve the editor control instance. This method is required
   /// to be overridden and implemented by all derived classes. Referenced IPropertyValueEditor should inherit from Control class.</remarks>
   public override IPropertyValueEditor CreateEditor(System.ComponentModel.PropertyDescriptor propertyDescriptor, object targetObject)
   {
       MaskedTextEditor editor = new MaskedTextEditor();

       System.ComponentModel.PropertyDescriptor pd = propertyDescriptor;

       // The property must carry a MaskAttribute. If it is missing, Attribute is null and the next
       // line throws.
       SydeVel.MetaModel.MaskAttribute Attribute = SydeVel.MetaModel.Generics.PropertyDescriptorAttributes.GetAttribute<MetaModel.MaskAttribute>(pd);

       editor.Mask = Attribute.Mask;
       editor.Width = 250;
       editor.Height = 22;
       // AutoSize is turned off so that the fixed 250x22 size set above is kept.
       editor.AutoSize = false;

       return editor;
   }

      class MaskedTextEditor : MaskedTextBoxAdv, IPropertyValueEditor
    {

        public MaskedTextEditor()
        {

        }

        /// <summary>
        /// A null value throws in the setter. The value is always read back as the displayed
        /// string.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = value.ToString(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            // EditValueChanged is raised before the base TextChanged handlers run, so listeners
            // see the new text first.
            OnEditValueChanged(e);
            base.OnTextChanged(e);
        }

        public event EventHandler EditValueChanged;

        private void OnEditValueChanged(EventArgs e)
        {
            // Copied to a local so that an unsubscribe between the check and the call cannot cause
            // a null invoke.
            EventHandler eventHandler = EditValueChanged;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        #region IPropertyValueEditor Members

        public System.Drawing.Font EditorFont
        {
            get
            {
                return this.Font;
            }
            set
            {
                this.Font = value;
            }
        }

        public void FocusEditor()
        {
            this.Focus();
        }

        public bool IsEditorFocused
        {
            get
            {
                return this.Focused;
            }
        }

        #endregion
    }
    }
}
