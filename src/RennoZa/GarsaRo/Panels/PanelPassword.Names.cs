// The change-password box under the setter names that the profile panel (which holds it) calls.
namespace RennoZa.GarsaRo.Panels
{
    partial class PanelPassword
    {

        public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value) { SetApiAccess(value); }
    }
}
