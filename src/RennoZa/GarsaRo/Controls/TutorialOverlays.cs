// The background setter of the five tutorial step overlays under the one name TutorialPanel calls it by
// (PanelTutorial01 = PHBOMM…, 02 = BMDGNBFP…, 03 = EFNEBLBN…, 04 = BNDACOF…, 05 = NLINLM…; see GlobalAliases.cs).
using System.Drawing;

namespace RennoZa.GarsaRo.Controls
{
    internal static class TutorialOverlays
    {
        public static bool SetBackgroundImage(this PanelTutorial01 panel, Bitmap b) { return panel.SetBackground(b); }

        public static bool SetBackgroundImage(this PanelTutorial02 panel, Bitmap b) { return panel.SetBackgroundImage(b); }

        public static bool SetBackgroundImage(this PanelTutorial03 panel, Bitmap b) { return panel.SetBackgroundImage(b); }

        public static bool SetBackgroundImage(this RennoZa.GarsaRo.Skins.SyraTia.Main.PanelTutorial04 panel, Bitmap b) { return panel.setBackgroundImage(b); }

        public static bool SetBackgroundImage(this RennoZa.GarsaRo.PanelTutorial05 panel, Bitmap b) { return panel.SetBackgroundImage(b); }
    }
}
