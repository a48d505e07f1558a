/*
 * Holds a contact group's type code and its deleted and ignored flags on top of the shared item
 * data, and supplies copying and ordering. The copy constructor, CopyTo and Clone each copy the
 * base data first and then these three fields. Sorting reads the static CurrentSortStyle, so it
 * must be set before a sort, and it applies to every Group being compared.
 */
namespace RennoZa.Common.Contacts {

	using System;

	using RennoZa.Common.DataTypes;
	using RennoZa.Common.Enumerations;

	public class Group : ItemCommon, IComparable, ICloneable {

		/// <summary>
		/// Shared by all instances. Any value other than name, date added or ID makes every
		/// comparison return 0, which leaves the order up to the sort algorithm.
		/// </summary>
		public static EnumGroupSortStyle CurrentSortStyle;

		protected string type;
		protected bool deleted;
		protected bool ignored;

		//--------------------------------------------------------------------------
		public Group() {

			this.type = "0";
			this.ignored = false;
			this.deleted = false;;
		}

		//--------------------------------------------------------------------------
		public Group(string newName, string newType="0") : this () {

			this.firstName = newName;
			this.type = newType;
		}
		
		//--------------------------------------------------------------------------
		public Group(Group sourceGroup) : base(sourceGroup) {

			this.type = sourceGroup.type;
			this.ignored = sourceGroup.ignored;
			this.deleted = sourceGroup.deleted;
		}

		//--------------------------------------------------------------------------
		public void CopyTo(Group gr) {

			base.CopyTo(gr);

			gr.type = type;
			gr.deleted = deleted;
			gr.ignored = ignored;
		}

		//--------------------------------------------------------------------------

		public string Type {
			get { return type; }
			set { type = value; }
		}
		
		public bool Deleted {
			get { return deleted; }
			set { deleted = value; }
		}

		public bool Ignored {
			get { return ignored; }
			set { ignored = value; }
		}

		//--------------------------------------------------------------------------
		int IComparable.CompareTo(Object obj) {
			
			Group refGroup;

			try {
				refGroup = (Group) obj;
			}
			catch (Exception) {
				return 0;
			}

			switch (CurrentSortStyle) {
				case EnumGroupSortStyle.egssName: return firstName.CompareTo(refGroup.firstName);
				case EnumGroupSortStyle.egssDateAdded: return dateAdded.CompareTo(refGroup.dateAdded);
				case EnumGroupSortStyle.egssID: return id.CompareTo(refGroup.id);
				default: return 0;
			}
		}

		object ICloneable.Clone() {
			return new Group(this);
		}

	}
}
