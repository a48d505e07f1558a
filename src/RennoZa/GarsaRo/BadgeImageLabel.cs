using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.GarsaRo.Controls;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// One section of the main menu (MainMenuMenu): the section button and up to four sub-item buttons, each with its
    /// normal, hover and pressed image and a blinking badge. It is the left-menu section MainMenuSubmenu under the
    /// property names the menu sets; the header, circle and button images are kept for the section's pages.
    /// </summary>
    internal class BadgeImageLabel : MainMenuSubmenu
    {
        public MainMenuSelectionEnum MenuSelection { get => SubmenuType; set { SubmenuType = value; ShowCaptions(); } }
        public int SubItemCount { get => GetSubItemCount(); set => SetSubItemCount(value); }
        public int ItemHeight { get => GetButtonHeight(); set { SetButtonHeight(value); ResetLayout(); } }

        public Bitmap MenuImage { get => GetMainImage(); set => SetMainImage(value); }
        public Bitmap MenuHoverImage { get => GetMainHoverImage(); set => SetMainHoverImage(value); }
        public Bitmap MenuSelectedImage { get => GetMainPressedImage(); set => SetMainPressedImage(value); }
        public Bitmap Sub1Image { get => GetSub01Image(); set => SetSub01Image(value); }
        public Bitmap Sub1HoverImage { get => GetSub01HoverImage(); set => SetSub01HoverImage(value); }
        public Bitmap Sub1PressedImage { get => GetSub01PressedImage(); set => SetSub01PressedImage(value); }
        public Bitmap Sub2Image { get => GetSub02Image(); set => SetSub02Image(value); }
        public Bitmap Sub2HoverImage { get => GetSub02HoverImage(); set => SetSub02HoverImage(value); }
        public Bitmap Sub2PressedImage { get => GetSub02PressedImage(); set => SetSub02PressedImage(value); }
        public Bitmap Sub3Image { get => GetSub03Image(); set => SetSub03Image(value); }
        public Bitmap Sub3HoverImage { get => GetSub03HoverImage(); set => SetSub03HoverImage(value); }
        public Bitmap Sub3PressedImage { get => GetSub03PressedImage(); set => SetSub03PressedImage(value); }
        public Bitmap Sub4Image { get => GetSub04Image(); set => SetSub04Image(value); }
        public Bitmap Sub4HoverImage { get => GetSub04HoverImage(); set => SetSub04HoverImage(value); }
        public Bitmap Sub4PressedImage { get => GetSub04PressedImage(); set => SetSub04PressedImage(value); }

        // badge state of the section and of its sub-items: 0 none, 1 and 2 the two blink frames
        public int MenuBadgeState { get => GetMainBadgeMode(); set => SetMainBadgeMode(value); }
        public int Sub1BadgeState { get => GetSub01BadgeMode(); set => SetSub01BadgeMode(value); }
        public int Sub2BadgeState { get => GetSub02BadgeMode(); set => SetSub02BadgeMode(value); }
        public int Sub3BadgeState { get => GetSub03BadgeMode(); set => SetSub03BadgeMode(value); }
        public int Sub4BadgeState { get => GetSub04BadgeMode(); set => SetSub04BadgeMode(value); }

        public Bitmap HeaderImage { get; set; }
        public string HeaderText { get; set; }
        public Bitmap CircleImage { get; set; }
        public Bitmap ButtonImage { get; set; }

        public event MainMenuEventHandler MainMenuClicked
        {
            add { ItemClicked += value; }
            remove { ItemClicked -= value; }
        }

        /// <summary>The selected sub-item (0 the section itself), or -1 when the section is closed.</summary>
        public int LastSelectedSub() => GetSelectedIndex();

        public void SetLastSelectedSub(int sub) => SetSelectedIndex(sub);

        // the images are blank placeholders (no art ships), so each button also shows its name
        private static readonly Dictionary<MainMenuSelectionEnum, string[]> Captions = new Dictionary<MainMenuSelectionEnum, string[]>
        {
            { MainMenuSelectionEnum.mmsContacts, new[] { "Contacts", "All", "Users", "Favs" } },
            { MainMenuSelectionEnum.mmsChat, new[] { "Chat" } },
            { MainMenuSelectionEnum.mmsDialpad, new[] { "Keypad" } },
            { MainMenuSelectionEnum.mmsRecents, new[] { "Recents", "Calls", "Voice" } },
            { MainMenuSelectionEnum.mmsMore, new[] { "More", "Profile", "Settings", "Help" } },
            { MainMenuSelectionEnum.mmsInvite, new[] { "Invite" } },
            { MainMenuSelectionEnum.mmsHelp, new[] { "Help" } },
        };

        private void ShowCaptions()
        {
            string[] names = { "btnMain", "btnSub01", "btnSub02", "btnSub03", "btnSub04" };
            Captions.TryGetValue(SubmenuType, out string[] captions);
            for (int i = 0; i < names.Length; i++)
            {
                Control button = Controls[names[i]];
                button.Text = captions != null && i < captions.Length ? captions[i] : "";
                button.ForeColor = Color.White;
                button.Font = new Font("Tahoma", 6.5f);
            }
        }
    }
}
