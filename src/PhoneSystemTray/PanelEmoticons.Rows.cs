namespace PhoneSystemTray
{
    partial class PanelEmoticons
    {
        /// <summary>Shows at most the given number of rows of emoticons.</summary>
        public void LocateAt(int rows)
        {
            MaxRows = rows;
            ArrangeLayout();
        }
    }
}
