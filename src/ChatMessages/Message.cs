/*
 * Models a chat message as a list of elements and gives the whole message one type, which becomes
 * emoticon as soon as any element is an emoticon.
 */
namespace ChatMessages
{
    using RennoZa.GarsaRo.Chat.Helpers;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class Message
    {
        public EnumChatElem type;
        public List<MessageElement> elements = new List<MessageElement>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Message()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateType()
        {
            // Starts from text, so a null list, an empty list or a list without emoticon elements
            // leaves the type as eclText.
            this.type = EnumChatElem.eclText;
            if (this.elements != null)
            {
                foreach (MessageElement element in this.elements)
                {
                    if (element.type == EnumChatElem.eclEmot)
                    {
                        this.type = EnumChatElem.eclEmot;
                        return;
                    }
                }
            }
        }
    }
}
