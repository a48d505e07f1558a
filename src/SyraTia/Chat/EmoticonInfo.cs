using System;
using System.IO;
using System.Windows.Forms;
using System.Web;
using RennoZa.GarsaRo.Chat.Helpers;
using System.Runtime.CompilerServices;

namespace SyraTia.Chat {
    partial class EmoticonInfo {
        private String text, htmlText, imagePath = ""; EmotEnum emot;
        private static String GraphsFolder = Path.Combine(Application.StartupPath, "Graphs");

        [MethodImpl(MethodImplOptions.NoInlining)] public EmoticonInfo() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmoticonInfo(String b, EmotEnum c, String d = "") {
            text = b; emot = c; if (!String.IsNullOrEmpty(d)) { imagePath = Path.Combine(GraphsFolder, d); }
            htmlText = HttpUtility.HtmlEncode(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public String GetText() { return text; }
        [MethodImpl(MethodImplOptions.NoInlining)] public void SetText(String b) { text = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] public String GetHtmlText() { return htmlText; }

        [MethodImpl(MethodImplOptions.NoInlining)] public EmotEnum GetEmot() { return emot; }
        [MethodImpl(MethodImplOptions.NoInlining)] public void SetEmot(EmotEnum b) { emot = b; }

        [MethodImpl(MethodImplOptions.NoInlining)] public String GetImagePath() { return imagePath; }
        [MethodImpl(MethodImplOptions.NoInlining)] public void SetImagePath(String b) { imagePath = b; }
    }

    partial class ChatElement { // Chat Bubbles
        [MethodImpl(MethodImplOptions.NoInlining)] protected ChatElement() { }
        [MethodImpl(MethodImplOptions.NoInlining)] public ChatElement(Single b, EmoticonInfo c) { ElementType = EnumChatElem.eclEmot; Emoticon = c; Offset = b; }
        [MethodImpl(MethodImplOptions.NoInlining)] public ChatElement(Single b, String c) { ElementType = EnumChatElem.eclText; Text = c; Offset = b; }
        public EnumChatElem ElementType; public Single Offset, Width;  public EmoticonInfo Emoticon; public String Text, Extra;
    }
}
