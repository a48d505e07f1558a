// The tutorial overlay under the names that the main window's pieces call it by: its setters, setContent and
// getCurrentIndex.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.Controls
{
    internal partial class TutorialPanel
    {

        public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value) { SetHint(value); }



        public bool setContent(Control source, Point location, int step) { return ShowStep(source, location, step); }

        public int getCurrentIndex() { return GetCurrentStep(); }
    }
}
