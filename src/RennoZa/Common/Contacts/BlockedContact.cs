namespace RennoZa.Common.Contacts
{
	/// <summary>
	/// Specify blocked contact
	/// </summary>
	public class BlockedContact
	{
		public string ID;
		/// <summary>
		/// Both flags default to false, so a new entry blocks nothing until set.
		/// </summary>
		public bool blockIM;
		public bool blockCalls;
	}
}
