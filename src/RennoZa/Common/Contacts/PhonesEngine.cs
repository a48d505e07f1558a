namespace RennoZa.Common.Contacts
{
    using System;
    using System.Windows.Forms;
    using System.Linq;
    using Common;
    using UI;
    using Common.Interfaces;

    public class PhonesEngine<P, R, S, T> : GenericItemEngine<P, R, S, T, ContactItemPhone>
        where P : PhoneItemDisplayBase, new()
        where R : PhoneItemDisplayBase, new()
        where S : PhoneItemDisplayBase, new()
        where T : GenericListDisplay<S, ContactItemPhone>, new()
    {
        public PhonesEngine()
            : base() { }

        public PhonesEngine(Control listParent, Control editsParent, IPlaceholder editsPlaceholder)
            : base(listParent, editsParent, editsPlaceholder) { }

        public event ModifyCompletedEvenHandler ModifyCompleted;


        public override void actionOK()
        {
            base.actionOK();
            itemsMut.WaitOne();
            try
            {
                if (items != null && items.Count() == 1)
                {
                    items.First().Value.Primary = true;
                }
            }
            catch (Exception) { }
            itemsMut.ReleaseMutex();

            
            ModifyCompleted?.Invoke(this);
        }

        public override void actionDelete()
        {
            base.actionDelete();
            ModifyCompleted?.Invoke(this);
        }
    }
}
