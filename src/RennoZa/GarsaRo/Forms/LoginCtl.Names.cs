// The login control's user name field as its host reads it before a sign-in ("forgot password").
namespace RennoZa.GarsaRo.Forms
{
    internal partial class LoginCtl
    {
        public string TypedUserName => cmbUsers.Text;
    }
}
