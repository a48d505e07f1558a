/*
 * Exposes a fixed two-string array, led by a skin name, through a property.
 */
namespace DevExpress.UserSkins {
    public class ApplicationSkins {
        public ApplicationSkins() {}
        public string[] SkinInfo1 {
            get {
                // Each read builds a new array, so changes a caller makes never carry over.
                return new string[] { "MainSkin", "mainskin." };
            }
        }
    }
}
