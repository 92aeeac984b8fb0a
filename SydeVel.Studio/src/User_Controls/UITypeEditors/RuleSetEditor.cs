/*
 * Property-grid editor that lets the user edit and save the rule set of one object type. EditValue
 * expects the value to be a list of strings whose first entry is a hex string. That string is
 * decrypted into ASCII digits that give the object type id. The existing rules for that id are
 * loaded into a Workflow RuleSetDialog, which is shown with its own ShowDialog rather than through
 * the editor service, though the service must still be available. On OK the edited set is named
 * and saved through RulesManager, and the value itself is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using SydeVel.Studio.Dialogs;
using System.Windows.Forms.Design;
using System.Workflow.Activities.Rules.Design;
using SydeVel.RulesEngine;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class RuleSetEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _service;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_service != null)
                {
                    IList<string> cSubscriber = (IList<string>)value;
                    // Hex text to bytes, TripleDES decrypt, ASCII text, then Convert.ToInt32
                    // widened to long; non-numeric text raises FormatException and numbers beyond
                    // Int32 raise OverflowException.
                    long objectTypeId = Convert.ToInt32(System.Text.Encoding.ASCII.GetString(SydeVel.Security.Encryption.TripleDESDecrypt(SydeVel.Security.HexEncoding.GetBytes(cSubscriber[0].ToString()))));

                    SydeVel.RulesEngine.RulesManager manager = new RulesEngine.RulesManager();

                    API.Repository repository = new API.Repository();
                    // The artifact wraps a MetadataObject that carries only the object type id.
                    MetaModel.Generics.RuleArtifact artifact = new MetaModel.Generics.RuleArtifact(new MetaModel.MetadataObject { ObjectTypeID = objectTypeId}, repository);
                    
                    System.Workflow.Activities.Rules.RuleSet set = null;

                    // RuleArtifact is the type the rules are written against, and the stored rules
                    // for the id seed the dialog.
                    RuleSetDialog dialog = new RuleSetDialog(typeof(MetaModel.Generics.RuleArtifact), null, manager.GetRuleSet(objectTypeId));
                    DialogResult result = dialog.ShowDialog();
                    // Any other result, such as Cancel, leaves the stored rules untouched.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        set = dialog.RuleSet;
                        set.Description = "Integration Rule";
                        // The set is named after the object type as the repository reports it.
                        set.Name = repository.GetObjectTypeName(objectTypeId);
                        manager.SaveRules(artifact, set, objectTypeId);
                    }
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            System.Drawing.Bitmap image = ControlResources.ScanRules16;
            System.Drawing.Rectangle image_size = e.Bounds;
            image.MakeTransparent();
            e.Graphics.DrawImage(image, image_size);
        }
    }
}
