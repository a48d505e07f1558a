// The engine set behind AppCenter: its phone object, and recording with no call going on.
using SipEngine;

namespace RennoZa.App.CoreEngines
{
    public class CoreEngine
    {
        public ClassPhone ClassPhone
        {
            get { return AppCenter.Instance == null ? null : AppCenter.Instance.GetClassPhone(); }
        }

        public void RecordStartNoCall(string fileName, bool isVideo)
        {
            if (ClassPhone != null) ClassPhone.RecordStartNoCall(fileName, isVideo);
        }

        public void RecordStopNoCall()
        {
            if (ClassPhone != null) ClassPhone.RecordStopNoCall();
        }
    }
}
