/*
 * Declares the fields for this part of a DevExpress user control: panels, labels, text, combo and
 * track-bar editors, a scrollable area, a button, a Windows Forms timer, AppCenter and
 * PhoneManager references, and several integer, flag and list fields whose use is not in this
 * part. Dispose is the only method body here. It releases the components container only on an
 * explicit dispose, then always hands control to the base control's Dispose.
 */
using System;
using System.Collections.Generic;
using RennoZa.App;
using RennoZa.Core;

namespace RennoZa.Controls
{
    internal partial class PhoneSettingsControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Container released by Dispose; it can be null, so Dispose checks it before use.
        /// </summary>
        System.ComponentModel.IContainer components;
        DevExpress.XtraEditors.PanelControl panelControl1;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.LabelControl labelControl3;
        DevExpress.XtraEditors.LabelControl labelControl4;
        DevExpress.XtraEditors.LabelControl labelControl5;
        DevExpress.XtraEditors.LabelControl labelControl6;
        DevExpress.XtraEditors.LabelControl labelControl7;
        DevExpress.XtraEditors.LabelControl labelControl8;
        DevExpress.XtraEditors.PanelControl panelControl2;
        DevExpress.XtraEditors.PanelControl panelControl3;
        DevExpress.XtraEditors.LabelControl labelControl9;
        DevExpress.XtraEditors.LabelControl labelControl10;
        DevExpress.XtraEditors.LabelControl labelControl11;
        DevExpress.XtraEditors.PanelControl panelControl4;
        DevExpress.XtraEditors.LabelControl labelControl12;
        DevExpress.XtraEditors.PanelControl panelControl5;
        DevExpress.XtraEditors.LabelControl labelControl13;
        DevExpress.XtraEditors.PanelControl panelControl6;
        DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// A Windows Forms timer raises its Tick event on the UI thread, so a Tick handler can
        /// touch these controls directly.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        DevExpress.XtraEditors.TextEdit textEdit1;
        DevExpress.XtraEditors.LabelControl labelControl15;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        DevExpress.XtraEditors.LabelControl labelControl16;
        DevExpress.XtraEditors.LabelControl labelControl17;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        DevExpress.XtraEditors.LabelControl labelControl18;
        DevExpress.XtraEditors.TrackBarControl trackBarControl1;
        DevExpress.XtraEditors.TrackBarControl trackBarControl2;
        DevExpress.XtraEditors.LabelControl labelControl19;
        DevExpress.XtraEditors.LabelControl labelControl20;
        DevExpress.XtraEditors.LabelControl labelControl21;
        DevExpress.XtraEditors.LabelControl labelControl22;
        DevExpress.XtraEditors.SimpleButton simpleButton1;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        DevExpress.XtraEditors.PanelControl panelControl7;
        DevExpress.XtraEditors.LabelControl labelControl23;
        DevExpress.XtraEditors.LabelControl labelControl24;
        DevExpress.XtraEditors.LabelControl labelControl25;
        /// <summary>
        /// Protected, so derived controls can reach the application object and phone manager.
        /// </summary>
        protected AppCenter appCenter;
        protected PhoneManager phoneManager;

        int layoutMetric1;
        int layoutMetric2;
        int layoutMetric3;
        int layoutMetric4;
        int layoutMetric5;
        int layoutMetric6;
        int layoutMetric7;
        int layoutMetric8;
        int layoutMetric9;
        int layoutMetric10;
        int layoutMetric11;
        int layoutMetric12;
        bool layoutCaptured;
        EventHandler tickHandler;
        bool tickPending;
        int slot1Value1;
        int slot1Value2;
        bool slot1Flag1;
        bool slot1Flag2;
        int slot2Value1;
        int slot2Value2;
        bool slot2Flag1;
        bool slot2Flag2;
        int slot3Value1;
        int slot3Value2;
        bool slot3Flag1;
        bool slot3Flag2;
        int slot4Value1;
        int slot4Value2;
        bool slot4Flag1;
        bool slot4Flag2;
        int slot5Value1;
        int slot5Value2;
        bool slot5Flag1;
        List<IntStrData> firstListItems;
        List<IntStrData> secondListItems;
        List<IntStrData> thirdListItems;
        bool listsInitialized;

        /// <summary>
        /// NoInlining stops the JIT from inlining this override, so it always runs as its own
        /// method frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool b)
        {
            // b is true only on an explicit Dispose call; on the finalizer path (b false), other
            // managed objects may already be finalized, so the container is left alone.
            if (b && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so the base control still frees its window handle and resources;
            // skipping it would leak them.
            base.Dispose(b);
        }
    }
}
