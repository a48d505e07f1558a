// The return-to-call bar under the member names the main window calls.
using System;
using System.Collections.Generic;
using RennoZa.App.DataTypes;

namespace RennoZa.Controls
{
    partial class PanelReturnToCall
    {

        /// <summary> the calls to list: one item per call, ended calls dropped </summary>
        public void setCalls(Dictionary<string, AppCallInfo> calls) { UpdateCalls(calls); }

        /// <summary> the calls listed now </summary>
        public int CallCount { get { return _callItems.Count; } }
    }
}
