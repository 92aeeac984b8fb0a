namespace SydeVel.Studio.User_Controls.UITypeEditors
{
}
