// The signed-in user's avatar picture: a file path, the picture and a small thumbnail of it.
using System.Drawing;
using System.IO;

namespace RennoZa.App.DataTypes
{
    public class UserAvatar
    {
        private string path = "";

        public void SetAvatarPath(string newPath) { path = newPath ?? ""; }
        public string GetAvatarPath() { return path; }

        public Bitmap GetAvatar()
        {
            if (!File.Exists(path)) return null;
            using (var img = Image.FromFile(path)) return new Bitmap(img);
        }

        public Bitmap GetThumb()
        {
            using (Bitmap avatar = GetAvatar())
                return avatar == null ? null : new Bitmap(avatar, 48, 48);
        }
    }
}
