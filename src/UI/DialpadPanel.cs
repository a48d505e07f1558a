// The call's key pad: twelve keys (1-9, *, 0, #) in a row; a key press is handed on as the dial pad's event data (DTMF).
using System;
using System.Windows.Forms;
using RennoZa.Common.Delegates;

namespace UI
{
    internal class DialpadPanel : UserControl
    {
        static readonly string keys = "123456789*0#";

        public event EventHandler<DialpadEventArgs> KeyPressed;

        public DialpadPanel()
        {
            for (int i = 0; i < keys.Length; i++)
            {
                char key = keys[i];
                Button b = new Button { Text = key.ToString(), FlatStyle = FlatStyle.Flat, Tag = key };
                b.Click += (s, e) => PressKey(key);
                Controls.Add(b);
            }
            Layout += (s, e) => ArrangeKeys();
        }

        void ArrangeKeys()
        {
            int w = Math.Max(1, Width / keys.Length);
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].SetBounds(i * w, 0, w, Height);
        }

        /// <summary> the key's button: digits, '*' or '#' </summary>
        public void PressKey(char key)
        {
            enumDialpadButton button = key == '*' ? enumDialpadButton.eDBast : key == '#' ? enumDialpadButton.eDBhas
                : key == '0' ? enumDialpadButton.eDBnum0 : (enumDialpadButton)(key - '0');
            if (KeyPressed != null) KeyPressed(this, new DialpadEventArgs(button, key.ToString()));
        }
    }
}
