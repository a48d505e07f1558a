namespace RennoZa.Forms
{
    /// <summary>
    /// One progress message of the progress window, with the number of its image.
    /// </summary>
    class ProgressItem
    {
        public ProgressItem(int imageNumber, string message)
        {
            ImageNumber = imageNumber;
            Message = message;
        }

        public int ImageNumber { get; private set; }

        public string Message { get; private set; }
    }
}
