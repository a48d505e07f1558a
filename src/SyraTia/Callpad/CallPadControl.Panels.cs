/*
 * Switches the call pad between its panels by queuing animation steps, and moves the keypad panel
 * between this control and its parent. Each panel click handler does nothing while
 * animationRunning is set. Otherwise it enqueues a hide step for each visible panel that conflicts
 * with its target, then one step that shows the target, or only a hide step if the target is
 * already open. It then sets animationRunning and starts animationTimer. The queue, the flag and
 * the timer are shared by all six handlers, so only one sequence is queued at a time.
 * DetachBottomPanel and AttachBottomPanel change keyPadPanel's parent, docking, bounds and
 * position.
 */
using System;
using System.Windows.Forms;

namespace SyraTia.Callpad {
    internal partial class CallPadControl : UserControl {
        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BottomPanelButton_Click(object sender, EventArgs e) {
            // A click during a running sequence is dropped, not queued, so steps from two clicks
            // never mix in animationQueue.
            if (this.animationRunning) {
                return;
            }
            // If the keypad is open, the keypad and any open side call panels are closed.
            // pnlMessages and extraPanel are left as they are in this branch.
            if (this.keyPadPanel.Visible) {
                if (this.firstCallPanel.Visible) {
                    // Hide steps are enqueued before the show step, so the queue holds them first.
                    // For example, with the keypad hidden and pnlMessages and extraPanel visible,
                    // the else branch queues Calls hide, Extra hide, then KeyPad show.
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
                }
                if (this.secondCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
                }
                if (this.thirdCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.KeyPad, CollapsedHeight));
            } else {
                if (this.pnlMessages.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Calls, CollapsedHeight));
                }
                if (this.extraPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Extra, CollapsedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.KeyPad, ExpandedHeight));
            }
            // The flag is set only after every step is enqueued, and it is what makes the guard
            // above reject further clicks.
            this.animationRunning = true;
            this.animationTimer.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainPanelButton_Click(object sender, EventArgs e) {
            if (this.animationRunning) {
                return;
            }
            // An open pnlMessages is only closed. Opening it first closes every other panel this
            // handler checks.
            if (this.pnlMessages.Visible) {
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Calls, CollapsedHeight));
            } else {
                if (this.firstCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
                }
                if (this.secondCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
                }
                if (this.thirdCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
                }
                if (this.keyPadPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.KeyPad, CollapsedHeight));
                }
                if (this.extraPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Extra, CollapsedHeight));
                }
                // The target height is chosen once, when the step is enqueued, from the video
                // state at click time: VideoCallsPanelHeight if IsVideoActive() is true, otherwise
                // CallPanelHeight.
                if (this.pnlMessages.IsVideoActive()) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.Calls, VideoCallsPanelHeight));
                } else {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.Calls, CallPanelHeight));
                }
            }
            this.animationRunning = true;
            this.animationTimer.Start();
            // Runs in both branches, after the timer starts, whether the messages panel is opening
            // or closing.
            this.SetSelectionVisible(false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExtraPanelButton_Click(object sender, EventArgs e) {
            if (this.animationRunning) {
                return;
            }
            // Opening extraPanel closes messages, all three side call panels and the keypad first.
            // Closing it queues a single step.
            if (this.extraPanel.Visible) {
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Extra, CollapsedHeight));
            } else {
                if (this.pnlMessages.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.Calls, CollapsedHeight));
                }
                if (this.firstCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
                }
                if (this.secondCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
                }
                if (this.thirdCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
                }
                if (this.keyPadPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.KeyPad, CollapsedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.Extra, ExtraPanelHeight));
            }
            this.animationRunning = true;
            this.animationTimer.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FirstSidePanelButton_Click(object sender, EventArgs e) {
            if (this.animationRunning) {
                return;
            }
            // The three side call panels exclude each other only. This handler leaves the keypad,
            // messages and extra panels as they are.
            if (this.firstCallPanel.Visible) {
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
            } else {
                if (this.secondCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
                }
                if (this.thirdCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.FirstCall, CallPanelHeight));
            }
            this.animationRunning = true;
            this.animationTimer.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SecondSidePanelButton_Click(object sender, EventArgs e) {
            if (this.animationRunning) {
                return;
            }
            // Same pattern as the first side panel: close the other two side panels if visible,
            // then open this one at CallPanelHeight.
            if (this.secondCallPanel.Visible) {
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
            } else {
                if (this.firstCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
                }
                if (this.thirdCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.SecondCall, CallPanelHeight));
            }
            this.animationRunning = true;
            this.animationTimer.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ThirdSidePanelButton_Click(object sender, EventArgs e) {
            if (this.animationRunning) {
                return;
            }
            // Same pattern again, for the third side call panel.
            if (this.thirdCallPanel.Visible) {
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.ThirdCall, ExpandedHeight));
            } else {
                if (this.firstCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.FirstCall, ExpandedHeight));
                }
                if (this.secondCallPanel.Visible) {
                    this.animationQueue.Enqueue(new CallPadControl.PanelStep(false, AnimationTarget.SecondCall, ExpandedHeight));
                }
                this.animationQueue.Enqueue(new CallPadControl.PanelStep(true, AnimationTarget.ThirdCall, CallPanelHeight));
            }
            this.animationRunning = true;
            this.animationTimer.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenFileButton_Click(object sender, EventArgs e) {
            // The dialog is modal, its DialogResult is not read here, and unlike the panel
            // handlers this one does not check animationRunning.
            this.openFileDialog.ShowDialog();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DetachBottomPanel(bool resetPosition, bool applyBeforeReset, int position) {
            // The width is set while the panel is still docked. Dock is then cleared so that
            // explicit Bounds can take effect.
            this.keyPadPanel.Size = new System.Drawing.Size(this.Width, this.keyPadPanel.Height);
            this.keyPadPanel.Dock = DockStyle.None;
            // After reparenting, Bounds are in the parent's coordinates. For example, a parent 600
            // tall and a panel 200 tall give y = 400. x = 0 is the parent's left edge, not this
            // control's.
            this.keyPadPanel.Parent = this.Parent;
            this.keyPadPanel.Bounds = new System.Drawing.Rectangle(new System.Drawing.Point(0, this.Parent.Height - this.keyPadPanel.Height), new System.Drawing.Size(this.Width, this.keyPadPanel.Height));
            // BringToFront puts the panel over the parent's other children so it is not hidden
            // behind siblings.
            this.keyPadPanel.BringToFront();
            // applyBeforeReset only chooses whether SetPosition(position) runs before or after
            // ResetPosition(0). Either way SetPosition is called exactly once. When resetPosition
            // is false, both orders make the same calls.
            if (applyBeforeReset) {
                this.keyPadPanel.SetPosition(position);
            }
            if (resetPosition) {
                this.keyPadPanel.ResetPosition(0);
            }
            if (!applyBeforeReset) {
                this.keyPadPanel.SetPosition(position);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AttachBottomPanel(bool dockToBottom) {
            // SetPosition(-5) runs while the panel is still on the old parent, before it is handed
            // back to this control.
            this.keyPadPanel.SetPosition(-5);
            // With dockToBottom, the panel is docked to the bottom before FitWidth runs. Otherwise
            // it is placed explicitly below.
            this.keyPadPanel.Parent = this;
            if (dockToBottom) {
                this.keyPadPanel.Dock = DockStyle.Bottom;
            }
            this.keyPadPanel.BringToFront();
            // FitWidth is called after the panel is back in this control and in front, for both
            // docking modes.
            this.keyPadPanel.FitWidth();
            if (!dockToBottom) {
                // The panel fills the area below buttonBar: top = buttonBar.Top +
                // buttonBar.Height, height = this.Height - top. For example, a buttonBar at 0 with
                // height 40 in a 500-tall control gives (0, 40, Width, 460).
                this.keyPadPanel.Bounds = new System.Drawing.Rectangle(0, this.buttonBar.Top + this.buttonBar.Height, this.Width, this.Height - (this.buttonBar.Top + this.buttonBar.Height));
                this.keyPadPanel.Dock = DockStyle.None;
                // The same bounds are assigned again after Dock is set to None. The final bounds
                // are then the ones computed here, whatever changing Dock did to them.
                this.keyPadPanel.Bounds = new System.Drawing.Rectangle(0, this.buttonBar.Top + this.buttonBar.Height, this.Width, this.Height - (this.buttonBar.Top + this.buttonBar.Height));
                // With this anchor, the width follows this control's resizing while the height and
                // top stay fixed.
                this.keyPadPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
        }
    }
}
