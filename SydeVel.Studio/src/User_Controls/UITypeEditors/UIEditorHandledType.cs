/*
 * Wraps one string in a public field set by the constructor.
 */
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class UIEditorHandledType
    {
        public string Value;
        public UIEditorHandledType(string value)
        {
            Value = value;
        }
    }
}
