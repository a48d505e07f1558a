/*
 * Arranges a call toolbar: on resize it spaces the side buttons evenly around a centred button,
 * then moves the selection marker and the centre controls to match. LayoutCenterControls swaps the
 * centre button for a single control, a flanking pair or a pair around a middle control. Panel
 * collapses are queued as AnimationStep entries in animationQueue and animationTimer is started,
 * from BeginHidePanels and from GetActiveVideoHandle. A ring indicator cycles through frames on a
 * timer, and a snapshot bitmap can be captured into snapshotPicture and later released by
 * ClearSnapshot.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SyraTia.Resources;

namespace SyraTia {
internal partial class CallToolbar : UserControl {

[MethodImpl(MethodImplOptions.NoInlining)]
private void HandleSizeChanged(object sender, EventArgs e) {

// Skips the whole layout when only the height changed since the last pass.
if( Width == lastLayoutWidth ) {
return;
}

centerButton.Left = ( Width - centerButton.Width ) / 2;
// The gap left of the centre button is split into four slots, one per left button, capped at 80
// pixels. Example: Width 600 and a 60-wide centre button give Left 270, step 67 and, with 40-wide
// side buttons, offset 13, so leftButton1 lands at 216.
int step = centerButton.Left / 4;
step = Math.Min( step, 80 );
// Centres each button inside its step-wide slot, using leftButton2's width for every side button.
int offset = ( step - leftButton2.Width ) / 2;

leftButton1.Left = centerButton.Left - step + offset;
leftButton2.Left = centerButton.Left - 2 * step + offset;
leftButton3.Left = centerButton.Left - 3 * step + offset;

leftOverlay3.Left = leftButton3.Left;

leftButton4.Left = centerButton.Left - 4 * step + offset;
// Right-side slots start at the centre button's right edge and mirror the left spacing.
rightButton1.Left = centerButton.Left + centerButton.Width + offset;
ringIndicator.Left = rightButton1.Left;
rightButton2.Left = centerButton.Left + centerButton.Width + step + offset;
rightOverlay2.Left = rightButton2.Left;
rightButton3.Left = centerButton.Left + centerButton.Width + 2 * step + offset;
rightOverlay3.Left = rightButton3.Left;
toggleButton.Left = centerButton.Left + centerButton.Width + 3 * step + offset;
// Both calls read the button positions just set, so they must stay after the layout above.
UpdateSelectionMarker();
LayoutCenterControls( false );

lastLayoutWidth = Width;

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void LayoutCenterControls(bool applyVisibility, bool showSingle = false, bool showPair = false, bool showMiddle = false) {

// Without applyVisibility only positions change, taken from what is visible now; showPair comes
// from pairRightControl alone.
if( !applyVisibility ) {
showSingle = singleControl.Visible;
showPair = pairRightControl.Visible;
showMiddle = middleControl.Visible;
}

// The single control wins over every other mode and sits exactly where the centre button is.
if( showSingle ) {
singleControl.Location = new System.Drawing.Point( centerButton.Left, centerButton.Top );
} else if( showMiddle ) {
// The middle control is centred on the centre button and the pair sits on either side of it, each
// pairSpacing away.
middleControl.Location = new System.Drawing.Point( centerButton.Left + ( centerButton.Width - middleControl.Width ) / 2, centerButton.Top );
pairLeftControl.Location = new System.Drawing.Point( middleControl.Left - pairLeftControl.Width - pairSpacing, centerButton.Top );
pairRightControl.Location = new System.Drawing.Point( middleControl.Left + middleControl.Width + pairSpacing, centerButton.Top );
} else {
// With no middle control the pair starts half a spacing left of the centre button, with one
// spacing between the two.
pairLeftControl.Location = new System.Drawing.Point( centerButton.Left - pairSpacing / 2, centerButton.Top );
pairRightControl.Location = new System.Drawing.Point( pairLeftControl.Left + pairLeftControl.Width + pairSpacing, centerButton.Top );
}

if( applyVisibility ) {
singleControl.Visible = showSingle;
// The centre button shows only when neither the pair nor the single control does, and showSingle
// hides the pair and middle.
centerButton.Visible = !showPair && !showSingle;
pairLeftControl.Visible = showPair && !showSingle;
pairRightControl.Visible = showPair && !showSingle;
middleControl.Visible = showMiddle && !showSingle;
}

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void UpdateSelectionMarker() {

// Values -4 to 4 map left to right onto the nine slots; any other value leaves the marker where it
// is.
switch(selectedIndex) {
case -4: {
selectionMarker.Left = leftButton4.Left;
break;
}
case -3: {
selectionMarker.Left = leftButton3.Left;
break;
}
case -2: {
selectionMarker.Left = leftButton2.Left;
break;
}
case -1: {
selectionMarker.Left = leftButton1.Left;
break;
}
case 0: {
selectionMarker.Left = centerButton.Left;
break;
}
case 1: {
selectionMarker.Left = rightButton1.Left;
break;
}
case 2: {
selectionMarker.Left = rightButton2.Left;
break;
}
case 3: {
selectionMarker.Left = rightButton3.Left;
break;
}
case 4: {
selectionMarker.Left = toggleButton.Left;
break;
}}

}

[MethodImpl(MethodImplOptions.NoInlining)]
private void OnExtraButtonClick(object sender, EventArgs e) {

// Raised with this toolbar as sender; with no subscribers the click is dropped.
if( ExtraButtonClicked != null ) {
ExtraButtonClicked( this, e );
}

}

public bool IsToggleActive {

[MethodImpl(MethodImplOptions.NoInlining)]
get {
return toggleActive;
}

[MethodImpl(MethodImplOptions.NoInlining)]
set {

// Images are only swapped on a real change, so setting the same value again does nothing.
if( toggleActive != value ) {
toggleActive = value;
toggleButton.Appearance.Image = value ? SkinImages.Current.GetToggleOnImage() : SkinImages.Current.GetToggleOffImage();
toggleButton.Appearance.HoverImage = value ? SkinImages.Current.GetToggleOnHoverImage() : SkinImages.Current.GetToggleOffHoverImage();
toggleButton.Appearance.PressedImage = value ? SkinImages.Current.GetToggleOnPressedImage() : SkinImages.Current.GetToggleOffPressedImage();
}

}

}

[MethodImpl(MethodImplOptions.NoInlining)]
public System.Windows.Forms.Control GetActiveVideoControl() {

// The primary panel takes precedence when both report active video.
if( primaryVideoPanel.IsVideoActive() ) {
return primaryVideoPanel;
} else if( secondaryVideoPanel.IsVideoActive() ) {
return secondaryVideoPanel;
} else {
return null;
}

}

[MethodImpl(MethodImplOptions.NoInlining)]
public IntPtr GetActiveVideoHandle() {

if( primaryVideoPanel.IsVideoActive() ) {

// Besides returning the handle, a visible panel is queued to collapse and the animation timer
// starts.
if( primaryVideoPanel.Visible ) {
videoAnimationPending = true;
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.PrimaryVideo, collapsedHeight ) );
animationTimer.Start();
}

return primaryVideoPanel.GetVideoHandle();
} else if( secondaryVideoPanel.IsVideoActive() ) {

if( secondaryVideoPanel.Visible ) {
videoAnimationPending = true;
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.SecondaryVideo, collapsedHeight ) );
animationTimer.Start();
}

return secondaryVideoPanel.GetVideoHandle();
} else {
return IntPtr.Zero;
}

}

[MethodImpl(MethodImplOptions.NoInlining)]
private void OnRingTimerTick(object sender, EventArgs e) {

ringFrame++;

// Wraps to 1 after ringFrameCount; frames above 4 show the idle image, so a count of 5 plays
// frames 1 to 4 and then idle.
if( ringFrame > ringFrameCount ) {
ringFrame = 1;
}

switch(ringFrame) {
case 1: {
ringIndicator.Appearance.Image = SkinImages.Current.GetRingFrame1();
break;
}
case 2: {
ringIndicator.Appearance.Image = SkinImages.Current.GetRingFrame2();
break;
}
case 3: {
ringIndicator.Appearance.Image = SkinImages.Current.GetRingFrame3();
break;
}
case 4: {
ringIndicator.Appearance.Image = SkinImages.Current.GetRingFrame4();
break;
}
default: {
ringIndicator.Appearance.Image = SkinImages.Current.GetRingIdleImage();
break;
}}

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void CaptureSnapshot() {

Rectangle a = Parent.ClientRectangle;
// Renders the whole control at expandedHeight, then keeps only the part from leftButton2's top
// down, leaving the area above empty.
Bitmap b = new Bitmap( a.Width, expandedHeight );
DrawToBitmap( b, new Rectangle( 0, 0, b.Width, b.Height ) );

snapshotBitmap = new Bitmap( Parent.ClientRectangle.Width, expandedHeight );
Graphics f = Graphics.FromImage( snapshotBitmap );
b = b.Clone( new Rectangle( 0, leftButton2.Top, Width, expandedHeight - leftButton2.Top ), b.PixelFormat );
f.DrawImage( b, new Rectangle( 0, leftButton2.Top, Width, expandedHeight - leftButton2.Top ) );
f.Flush();

snapshotPicture.Appearance.Image = snapshotBitmap;
snapshotPicture.Height = snapshotBitmap.Height;
snapshotPicture.Visible = true;

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void ClearSnapshot() {

// The image is detached from the picture before the bitmap is disposed.
snapshotPicture.Appearance.Image = null;
snapshotPicture.Visible = false;
snapshotPicture.Height = 0;

if( snapshotBitmap != null ) {
snapshotBitmap.Dispose();
snapshotBitmap = null;
}

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void RestoreHeight() {
Height = expandedHeight;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public void BeginHidePanels() {

// Inner panels collapse to collapsedHeight before the main panel's own step, in queue order.
if( mainPanel.Visible ) {

if( contactsPanel.Visible ) {
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.ContactsPanel, collapsedHeight ) );
}

if( secondaryVideoPanel.Visible ) {
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.SecondaryVideo, collapsedHeight ) );
}

if( primaryVideoPanel.Visible ) {
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.PrimaryVideo, collapsedHeight ) );
}

animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.MainPanel, expandedHeight ) );
}

if( dialPanel.Visible ) {
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.DialPanel, expandedHeight ) );
}

if( extraPanel.Visible ) {
animationQueue.Enqueue( new AnimationStep( false, AnimationTarget.ExtraPanel, expandedHeight ) );
}

// The flag is set before the timer starts.
hidingPanels = true;
animationTimer.Start();
UpdatePanelState( false );

}

}
}
