// The call's attachment choice: photo, video, voice message or any file.
using System;
using System.Windows.Forms;

namespace UI
{
    internal class GUI_Attachments : UserControl
    {
        public event EventHandler PhotoSelected, VideoSelected, VoiceSelected, FileSelected;

        public GUI_Attachments()
        {
            string[] captions = { "Photo", "Video", "Voice", "File" };
            for (int i = 0; i < captions.Length; i++)
            {
                int n = i;
                Button b = new Button { Text = captions[i], FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => Choose(n);
                Controls.Add(b);
            }
            Layout += (s, e) => { for (int i = 0; i < Controls.Count; i++) Controls[i].SetBounds(i * Width / 4, 0, Width / 4, Height); };
        }

        /// <summary> 0 photo, 1 video, 2 voice, 3 file </summary>
        public void Choose(int kind)
        {
            EventHandler[] handlers = { PhotoSelected, VideoSelected, VoiceSelected, FileSelected };
            if (handlers[kind] != null) handlers[kind](this, EventArgs.Empty);
        }
    }
}
