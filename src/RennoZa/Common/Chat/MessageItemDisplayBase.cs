/*
 * Chat message display base that adds nothing to the generic item display.
 */
using RennoZa.Common.UI;

namespace RennoZa.Common.Chat
{
	public class MessageItemDisplayBase : GenericDisplay<ChatMessage>
	{
		public MessageItemDisplayBase()
		{
		}
	}
}
