/*
 * Puts a view into grayed mode over an owner control: GrayedView sets what is grayed and
 * GrayedPosition places it.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace RennoZa.GarsaRo.Common
{
    public interface IGrayer
    {
        bool IsGrayedMode { get; set; }        

        Control GrayOwner { get;}
        Control GrayedView { set; }

        void GrayedPosition();     
    }
}
