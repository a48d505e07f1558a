// The dial pad (also KFLCAOPE…) under the member names the main window's designer uses: its property setters and its event.
using System;
using RennoZa.Common.Delegates;

namespace NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA
{
    partial class DialpadBase
    {
        public event EventHandler<DialpadEventArgs> PLLGJNENANFPDABCLPOHDAPIJLMDIKGADNGL { add { DialpadClick += value; } remove { DialpadClick -= value; } }

        public void LKCJBLICJDMOENABKICOJEJJKKLKCINJEOKL(string countryName) { CountryName = countryName; }
        public void MAAEEPDJFFMKPBBOOCCGHDPBFODHNNGEMBBH(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess access) { GlobalAccess = access; }
        public void PIDMLEJJJCPPFFLJJBCCDKFJEODHMGHKGGAM(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi) { WebApi = webApi; }

        /// <summary> the number in the number box </summary>
        public string Number { get { return txtNumber.Text; } }

        /// <summary> presses a key as a click does: '0'-'9', '*', '#' type it, 'a' calls (audio), 'c' chats </summary>
        public void PressKey(char key)
        {
            int i = "1234567890*#ac".IndexOf(key);
            if (i < 0) return;
            btnKey_Click(new[] { btnKey1, btnKey2, btnKey3, btnKey4, btnKey5, btnKey6, btnKey7, btnKey8, btnKey9, btnKey0, btnKeyA, btnKeyH, btnKeyAudio, btnKeyChat }[i], EventArgs.Empty);
        }
    }
}
