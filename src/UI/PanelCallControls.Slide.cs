/*
 * Runs a queued slide animation for the call-controls panel. On each timer tick it takes the next
 * queued slide and, on that slide's first tick, prepares the sub-panel for its mode: one call,
 * options, conference, chat, video or screen share. It then moves the control's height one step
 * toward the slide's target height. When the target is reached it starts media, or hides panels
 * and stops them, and raises PanelHeightChanged. Ticks are serialized by slideMutex, and
 * currentSlide carries the slide in progress between ticks until it finishes. The other methods
 * resize the one-call panel and copy files picked in sub-panels or the file dialog into the
 * attachment folder, then send them to each contact in callContacts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using RennoZa.Common;
using RennoZa.Common.Contacts;
using RennoZa.Common.Logger;
using RennoZa.GarsaRo.Common;

namespace UI
{
    /// <summary>
    /// UserControl - Panel with call controls
    /// </summary>
    internal partial class PanelCallControls : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerSliding_Tick(Object sender, EventArgs e)
        {
            // Waits on slideMutex so only one tick at a time touches slideQueue, currentSlide and
            // isSliding; every exit path releases it, either before an early return or after the
            // try/catch.
            slideMutex.WaitOne();
            try
            {
                bool createNewPanel = false;
                // With no queue there is nothing to animate, so the timer is stopped and the lock
                // released before returning.
                if (slideQueue == null)
                {
                    timerSliding.Stop();
                    slideMutex.ReleaseMutex();
                    return;
                }

                // A new slide is taken only once the previous one has finished and cleared
                // currentSlide; createNewPanel marks this first tick so the setup below runs once
                // per slide.
                if (currentSlide == null && slideQueue.Count > 0)
                {
                    currentSlide = slideQueue.Dequeue();
                    createNewPanel = true;
                }
                // The queue is empty and nothing is in progress, so sliding ends and the timer
                // stops.
                if (currentSlide == null)
                {
                    isSliding = false;
                    timerSliding.Stop();
                    slideMutex.ReleaseMutex();
                    return;
                }

                // One-time setup for the dequeued slide, chosen by its mode and by whether it
                // expands or collapses.
                if (createNewPanel)
                {
                    if (currentSlide.GetMode() == PanelMode.OneCall && currentSlide.IsExpanding())
                    {
                        selectedPanelIndex = -4;
                        panelHeader.Visible = true;
                        UpdateHeader();
                        oneCallPanel.Dock = DockStyle.None;
                        // The one-call panel is undocked and sized to span from the header's
                        // bottom edge to the target height; for example, a target of 300 with the
                        // header at top 0 and height 40 gives a 260-pixel panel at y 40.
                        oneCallPanel.Bounds = new Rectangle(0, panelHeader.Top + panelHeader.Height, Width, currentSlide.GetTargetHeight() - (panelHeader.Top + panelHeader.Height));
                        oneCallPanel.Visible = true;
                    }
                    if (currentSlide.GetMode() == PanelMode.Options)
                    {
                        if (currentSlide.IsExpanding())
                        {
                            selectedPanelIndex = -1;
                            panelHeader.Visible = true;
                            UpdateHeader();
                            optionsPanel.Visible = true;
                        }
                        // Options returns to its first page on both expand and collapse.
                        optionsPanel.SelectPage(0);
                    }
                    if (currentSlide.GetMode() == PanelMode.Conference && currentSlide.IsExpanding())
                    {
                        selectedPanelIndex = -2;
                        panelHeader.Visible = true;
                        UpdateHeader();
                        conferencePanel.Visible = true;
                    }
                    if (currentSlide.GetMode() == PanelMode.Chat)
                    {
                        if (currentSlide.IsExpanding())
                        {
                            // The chat panel starts at height 0 just under the header, then gets
                            // the target height minus the header's bottom edge and
                            // conferencePanel's height.
                            chatPanel.Height = 0;
                            chatPanel.BringToFront();
                            chatPanel.Top = panelHeader.Top + panelHeader.Height;
                            chatPanel.Visible = true;
                            SetButtonsState(false, false, -2);
                            chatPanel.Height = currentSlide.GetTargetHeight() - panelHeader.Top - panelHeader.Height - conferencePanel.Height;
                        }
                        else
                        {
                            SetButtonsState(false, true, -5);
                        }
                    }
                    if (currentSlide.GetMode() == PanelMode.Video)
                    {
                        if (currentSlide.IsExpanding())
                        {
                            videoPanel.Height = 0;
                            videoPanel.BringToFront();
                            videoPanel.Top = panelHeader.Top + panelHeader.Height;
                            videoPanel.Visible = true;
                            SetButtonsState(false, false, 1);
                            videoPanel.Height = currentSlide.GetTargetHeight() - panelHeader.Top - panelHeader.Height - conferencePanel.Height;
                        }
                        else
                        {
                            // skipStop lets exactly one collapse pass without stopping the stream;
                            // the flag is reset here, and video and screen share share the same
                            // flag.
                            if (!skipStop)
                            {
                                videoPanel.Stop();
                            }
                            else
                            {
                                skipStop = false;
                            }
                            SetButtonsState(false, true, -5);
                        }
                    }
                    if (currentSlide.GetMode() == PanelMode.ScreenShare)
                    {
                        if (currentSlide.IsExpanding())
                        {
                            // Unlike chat and video, the screen-share panel's height is not zeroed
                            // before it is shown.
                            screenSharePanel.BringToFront();
                            screenSharePanel.Top = panelHeader.Top + panelHeader.Height;
                            screenSharePanel.Visible = true;
                            SetButtonsState(false, false, -1);
                            screenSharePanel.Height = currentSlide.GetTargetHeight() - panelHeader.Top - panelHeader.Height - conferencePanel.Height;
                        }
                        else
                        {
                            if (!skipStop)
                            {
                                screenSharePanel.Stop();
                            }
                            else
                            {
                                skipStop = false;
                            }
                            SetButtonsState(false, true, -5);
                        }
                    }
                }

                // OneCall slides use oneCallSlideStep; every other mode uses defaultSlideStep.
                if (currentSlide.GetMode() == PanelMode.OneCall)
                {
                    slideStep = oneCallSlideStep;
                }
                else
                {
                    slideStep = defaultSlideStep;
                }

                if (createNewPanel)
                {
                    // Keeps the header above the sliding panels and the transparent panel behind
                    // them.
                    panelHeader.BringToFront();
                    transparentPanel.SendToBack();

                    if (currentSlide.IsExpanding())
                    {
                        ArrangePanels();
                        // On expand, listeners get the target height before the animation starts;
                        // on collapse the event is raised only when shrinking ends.
                        if (PanelHeightChanged != null)
                        {
                            PanelHeightChanged(this, new LabelEditEventArgs(currentSlide.GetTargetHeight()));
                        }
                    }
                    else
                    {
                        ArrangePanels();
                    }
                }

                // Moves one step toward the target; for example, Height 100, step 20, expanding to
                // 150 gives 120, then 140, then 160, which is clamped to 150 and ends the slide.
                int newHeight = Height + (currentSlide.IsExpanding() ? 1 : -1) * slideStep;
                bool moveComplete = false;

                if (currentSlide.IsExpanding() && newHeight >= currentSlide.GetTargetHeight())
                {
                    newHeight = currentSlide.GetTargetHeight();
                    moveComplete = true;

                    // A finished conference expand pins the conference panel directly under the
                    // header.
                    if (currentSlide.GetMode() == PanelMode.Conference)
                    {
                        conferencePanel.Top = panelHeader.Top + panelHeader.Height;
                    }
                }

                // Collapse mirrors this; for example, from 60 with step 20 toward 50, the next
                // value is 40, which is clamped to 50 and ends the slide.
                if (!currentSlide.IsExpanding() && newHeight <= currentSlide.GetTargetHeight())
                {
                    newHeight = currentSlide.GetTargetHeight();
                    moveComplete = true;
                }

                currentSlide.GetMode();
                Height = newHeight;
                // Pumps pending window messages so each new height is painted during the
                // animation.
                Application.DoEvents();

                if (moveComplete)
                {
                    OnSlideComplete();
                }

                // Video and screen-share streams start only after their panel has fully expanded.
                if (moveComplete && currentSlide.IsExpanding())
                {
                    if (currentSlide.GetMode() == PanelMode.Video)
                    {
                        videoPanel.Start();
                    }
                    if (currentSlide.GetMode() == PanelMode.ScreenShare)
                    {
                        screenSharePanel.Start();
                    }
                }

                // After a full collapse the mode's panels are hidden; the three media modes hide
                // all three media panels together and leave the header visible, while other modes
                // also hide the header.
                if (moveComplete && !currentSlide.IsExpanding())
                {
                    switch (currentSlide.GetMode())
                    {
                        case PanelMode.OneCall: oneCallPanel.Visible = false; break;
                        case PanelMode.Conference: conferencePanel.Visible = false; break;
                        case PanelMode.Options: optionsPanel.CloseDialogs();//Close all dialogs
                            optionsPanel.Visible = false; break;
                        case PanelMode.Chat:
                        case PanelMode.Video:
                        case PanelMode.ScreenShare: UpdateMediaDialogs(false);
                            chatPanel.Visible = false;
                            videoPanel.Visible = false;
                            screenSharePanel.Visible = false;
                            break;
                    }
                    if (currentSlide.GetMode() != PanelMode.Chat && currentSlide.GetMode() != PanelMode.Video && currentSlide.GetMode() != PanelMode.ScreenShare)
                    {
                        panelHeader.Visible = false;
                    }
                }

                if (moveComplete)
                {
                    if (currentSlide.IsExpanding())
                    {
                        // A finished media expand updates the media dialogs; options dialogs are
                        // closed after both a finished expand and a finished collapse.
                        switch (currentSlide.GetMode())
                        {
                            case PanelMode.Chat:
                            case PanelMode.Video:
                            case PanelMode.ScreenShare:
                                UpdateMediaDialogs(true);
                                break;
                            case PanelMode.Options://Close all dialogs
                                optionsPanel.CloseDialogs();
                                break;
                        }
                    }
                    // A collapse reports its final height only once shrinking is done.
                    if (!currentSlide.IsExpanding() && PanelHeightChanged != null)
                    {
                        PanelHeightChanged(this, new LabelEditEventArgs(currentSlide.GetTargetHeight()));
                    }

                    // Clearing currentSlide lets the next tick dequeue the following slide or stop
                    // the timer.
                    currentSlide = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the timer keeps ticking; the mutex is
                // still released below.
                CommonLogger.Warn("PanelCallControls: timerSliding_Tick: error: ", ex);
            }

            slideMutex.ReleaseMutex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResizeOneCallPanel(int height)
        {
            // This local shadows the control's Height and holds the space below the header; for
            // example, height 300 with the header at top 0 and height 40 gives 260.
            int Height = height - panelHeader.Top - panelHeader.Height;
            // Below the one-call panel's minimum height, the panel is undocked and pinned under
            // the header at full width; at or above the minimum, it is docked to the bottom.
            if (Height < oneCallPanel.GetMinimumHeight())
            {
                if (oneCallPanel.Dock != DockStyle.None)
                {
                    oneCallPanel.Dock = DockStyle.None;
                    oneCallPanel.Location = new Point(0, panelHeader.Top + panelHeader.Height);
                    oneCallPanel.Width = this.Width;
                }
            }
            else
            {
                if (oneCallPanel.Dock != DockStyle.Bottom)
                {
                    oneCallPanel.Dock = DockStyle.Bottom;
                }
            }
            // The panel is never shorter than its minimum, so with little space it extends past
            // the area below the header.
            oneCallPanel.Height = Math.Max(oneCallPanel.GetMinimumHeight(), Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void screenSharePanel_SendFile(Object sender, LabelEditEventArgs e)
        {
            // Without core, nothing is copied or sent, but the screen-share panel state is still
            // updated.
            if (core != null)
            {
                //Let core generate a unqiue name for us
                String fileName = core.getFileName(FolderType.ftAtt, Path.GetExtension(Path.GetExtension(e.Label)));
                // The copy has no catch here, so if it throws, no contact is sent the file.
                File.Copy(e.Label, fileName);

                // Each contact in callContacts is sent the same copied file.
                foreach (Contact c in callContacts)
                {
                    core.vgaSendFile(c, fileName, true, null, this);
                }
            }

            screenSharePanel.UpdateState(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chatPanel_SendFile(Object sender, LabelEditEventArgs e)
        {
            // Same flow as the screen-share handler, without updating the panel state afterwards.
            if (core != null)
            {
				//Let core generate a unqiue name for us
                String fileName = core.getFileName(FolderType.ftAtt, Path.GetExtension(Path.GetExtension(e.Label)));
                File.Copy(e.Label, fileName);

                foreach (Contact c in callContacts)
                {
                    core.vgaSendFile(c, fileName, true, null, this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void videoPanel_SendFile(Object sender, LabelEditEventArgs e)
        {
            // Same flow as the chat handler, for files picked from the video panel.
            if (core != null)
            {
				//Let core generate a unqiue name for us
                String fileName = core.getFileName(FolderType.ftAtt, Path.GetExtension(Path.GetExtension(e.Label)));
                File.Copy(e.Label, fileName);

                foreach (Contact c in callContacts)
                {
                    core.vgaSendFile(c, fileName, true, null, this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void openFileDialog_FileOk(Object sender, CancelEventArgs e)
        {
            //Copy outgoing files to Att folder so we can share the file
            String extension = Path.GetExtension(openFileDialog.FileName);
            // The generated name keeps the extension of the file chosen in the dialog.
            String fileName = core.getFileName(FolderType.ftAtt, extension);

            // A failed copy ends the handler without sending anything to any contact.
            try
            {
                File.Copy(openFileDialog.FileName, fileName);
            }
            catch
            {
                return;
            }
            if (core != null)
            {
                // Each contact in the call is sent the same copied file.
                foreach (Contact c in callContacts)
                {
                    core.vgaSendFile(c, fileName, true, null, this);
                }
            }
        }
    }
}
