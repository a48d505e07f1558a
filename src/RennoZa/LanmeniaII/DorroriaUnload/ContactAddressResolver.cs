/*
 * Picks one address for calling or messaging a contact and records whether that address is
 * external and whether any address was found. The constructor runs one of two resolvers that
 * follow the same steps but read either CallChannel or MessageChannel settings. The chosen profile
 * or phone is turned into the address, and the getters then only report the stored fields.
 */
namespace RennoZa.LanmeniaII.DorroriaUnload {
    using RennoZa.Common.Contacts;
    using RennoZa.LanmeniaII.Properties;
    using System;
    using System.Runtime.CompilerServices;

    internal class ContactAddressResolver {
        public enum ChannelKind {
            Call = 0,
            Message
        }

        /// <summary>
        /// All three fields keep their defaults of false and null when the contact has neither
        /// profiles nor phones.
        /// </summary>
        protected bool isExternal;
        protected string address;
        protected bool isResolved;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactAddressResolver(Contact contact, ChannelKind kind) {
            // Any kind other than Call, including an undefined enum value, resolves the message
            // channel.
            if (kind == ChannelKind.Call) {
                this.ResolveCallChannel(contact);
            } else {
                this.ResolveMessageChannel(contact);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResolveCallChannel(Contact contact) {
            ContactItemProfile profile = null;
            // The channel index is tried against profiles and phones alike; an index past the end,
            // for example 2 with two profiles, leaves that entry unset.
            if (contact.CallChannel.UseProfile && (contact.CallChannel.ChanellIndex < contact.Profiles.Count())) {
                profile = contact.Profiles.itemAt(contact.CallChannel.ChanellIndex);
            }
            ContactItemPhone phone = null;
            if (contact.CallChannel.UsePhone && (contact.CallChannel.ChanellIndex < contact.Phones.Count())) {
                phone = contact.Phones.itemAt(contact.CallChannel.ChanellIndex);
            }
            // When the channel points nowhere, the fallback order is primary profile, first
            // profile, then primary phone, first phone.
            if ((profile == null) && (phone == null)) {
                profile = contact.Profiles.Primary;
                if ((profile == null) && (contact.Profiles.Count() != 0)) {
                    profile = contact.Profiles.itemAt(0);
                }
            }
            if ((profile == null) && (phone == null)) {
                phone = contact.Phones.Primary;
                if ((phone == null) && (contact.Phones.Count() != 0)) {
                    phone = contact.Phones.itemAt(0);
                }
            }
            // A profile wins over a phone even when both were picked by index.
            if (profile != null) {
                // The INT_PREFIX plus Value form applies only when the channel itself asked for a
                // profile with UseInt; a profile reached by fallback always yields its Login.
                if (contact.CallChannel.UseProfile && contact.CallChannel.UseInt) {
                    this.address = ConfigurationSettings.Default.INT_PREFIX + profile.Value;
                    this.isExternal = true;
                } else {
                    this.address = profile.Login;
                    this.isExternal = false;
                }
                this.isResolved = true;
            } else if (phone != null) {
                this.isResolved = true;
                // Sip numbers are used as they are and count as internal; every other phone type
                // gets INT_PREFIX and counts as external.
                this.isExternal = phone.PhoneType != EnumPhoneType.Sip;
                this.address = ((phone.PhoneType == EnumPhoneType.Sip) ? "" : ConfigurationSettings.Default.INT_PREFIX) + phone.Number;
            }
        }

        /// <summary>
        /// Mirrors ResolveCallChannel step for step, reading MessageChannel settings instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResolveMessageChannel(Contact contact) {
            ContactItemProfile profile = null;
            if (contact.MessageChannel.UseProfile && (contact.MessageChannel.ChanellIndex < contact.Profiles.Count())) {
                profile = contact.Profiles.itemAt(contact.MessageChannel.ChanellIndex);
            }
            ContactItemPhone phone = null;
            if (contact.MessageChannel.UsePhone && (contact.MessageChannel.ChanellIndex < contact.Phones.Count())) {
                phone = contact.Phones.itemAt(contact.MessageChannel.ChanellIndex);
            }
            if ((profile == null) && (phone == null)) {
                profile = contact.Profiles.Primary;
                if ((profile == null) && (contact.Profiles.Count() != 0)) {
                    profile = contact.Profiles.itemAt(0);
                }
            }
            if ((profile == null) && (phone == null)) {
                phone = contact.Phones.Primary;
                if ((phone == null) && (contact.Phones.Count() != 0)) {
                    phone = contact.Phones.itemAt(0);
                }
            }
            if (profile != null) {
                if (contact.MessageChannel.UseProfile && contact.MessageChannel.UseInt) {
                    this.address = ConfigurationSettings.Default.INT_PREFIX + profile.Value;
                    this.isExternal = true;
                } else {
                    this.address = profile.Login;
                    this.isExternal = false;
                }
                this.isResolved = true;
            } else if (phone != null) {
                this.isResolved = true;
                this.isExternal = phone.PhoneType != EnumPhoneType.Sip;
                this.address = ((phone.PhoneType == EnumPhoneType.Sip) ? "" : ConfigurationSettings.Default.INT_PREFIX) + phone.Number;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsExternal() {
            return this.isExternal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetAddress() {
            return this.address;
        }

        /// <summary>
        /// False means no profile or phone could be chosen, and in that case GetAddress returns
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsResolved() {
            return this.isResolved;
        }
    }
}
