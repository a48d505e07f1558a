/*
 * Looks up a contact by id, SIP id or int id, each with a createNew flag.
 */
using RennoZa.Common.Contacts;

namespace RennoZa.Common.Interfaces
{
    public interface IContactFinder
    {
        Contact getContactByID(string contactid, bool createNew);

        Contact getContactBySip(string sipid, bool createNew, string contactSip="");

        Contact getContactByInt(string intid, bool createNew, string contactSip="");

    }
}
