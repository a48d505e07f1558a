/*
 * Login screen views, from none through welcome to user creation and confirmation.
 */
namespace RennoZa.GarsaRo.UI
{
    public enum ELoginViews
    {
        lvNone, lvWelcome, lvUsersList, lvCreateUser, lvCreateConfirm
    }
}
