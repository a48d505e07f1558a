// Checks the core calls at points where a broken start would show: they log the point and tell whether it holds.
using RennoZa.Common.Logger;

namespace RennoZa.App
{
    public static class DebugCheck
    {
        public static bool IsTAppCenterOK(string where)
        {
            CommonLogger.Debug(where);
            return AppCenter.Instance != null;
        }

        public static bool IsTAppCenter1stAccountOK(string where)
        {
            return IsTAppCenterOK(where) && AppCenter.Instance.AppAcc != null;
        }
    }
}
