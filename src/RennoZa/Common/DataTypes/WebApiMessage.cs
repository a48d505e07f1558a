namespace RennoZa.Common.DataTypes
{
	/// <summary>
	/// Message object container
	/// </summary>
	public class WebApiMessage
	{
		public string mess;

		/// <summary>
		/// Stores the text as given; null or empty is not rejected.
		/// </summary>
		public WebApiMessage(string newMessage)
		{
			this.mess = newMessage;
		}

	}
}
