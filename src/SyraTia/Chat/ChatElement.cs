using RennoZa.GarsaRo.Chat.Helpers;

namespace SyraTia.Chat
{
    // The name under which ChatMessages.Message reads an element's kind (MessageElement).
    partial class ChatElement
    {
        public EnumChatElem type
        {
            get { return ElementType; }
        }
    }
}
