namespace MessageViews
{
    partial class MessageViewDetails
    {
        public void showNotice(string login, bool typing) { pnlMessageOperator.showNotice(login, typing); }
    }
}
