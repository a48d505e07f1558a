using System;
using System.Linq;
using RennoZa.Common.Configuration;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Viewchanell selection class.
    /// </summary>
    public class ContactChanellSelection : ICloneable
    {
        /// <summary>
        /// Use profile in chanell.
        /// </summary>
        public bool UseProfile
        { get { return useProfile; } set { useProfile = value; useOwn = !value; } }

        /// <summary>
        /// Use integration in chanell.
        /// </summary>
        public bool UseInt
        { get { return useInt; } set { useInt = value; } }

        /// <summary>
        /// Use selected phone in chanell.
        /// </summary>
        public bool UsePhone
        { get { return useOwn; } set { useOwn = value; useProfile = !value; } }
        /// <summary>
        /// A new selection uses the own phone and not the profile, because the two flags start
        /// opposite.
        /// </summary>
        private bool useOwn = true;
        private bool useProfile;
        private bool useInt;
        
        /// <summary>
        /// Chanell index.
        /// </summary>
        public int ChanellIndex { set; get; }

        /// <summary>
        /// COpy from class to class.
        /// </summary>
        /// <param name="newCCS">TArget class.</param>
        public void CopyTo(ContactChanellSelection newCCS)
        {
            newCCS.ChanellIndex = ChanellIndex;
            // Fields are copied directly rather than through the properties. Setting UseProfile or
            // UsePhone also flips the other flag, so assigning both would leave the last one's
            // value in force.
            newCCS.useOwn = useOwn;
            newCCS.useProfile = useProfile;
            newCCS.useInt = useInt;
        }

        /// <summary>
        /// Clone class.
        /// </summary>
        /// <returns>Clones class.</returns>
        public object Clone()
        {
            // CopyTo overwrites all four values, so the clone's constructor defaults never
            // survive.
            ContactChanellSelection ccs = new ContactChanellSelection();
            CopyTo(ccs);

            return ccs;
        }
    }
}
