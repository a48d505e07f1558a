/*
 * A composite panel holds a search panel that fills the area and an add-contact panel docked below
 * it, and it sends each contact to one of them. Services assigned here are passed on to both
 * children. DisplayContact always hides the search panel first, then picks a child from the first
 * phone's type or from whether the cleaned display name parses as a nonzero number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Common;
using RennoZa.Stats;

namespace Xlite {
 class PnlAddContact : DevExpress.XtraEditors.XtraUserControl {
  #region Private vars

  private IVippieIIGlobalAccess globalAccess;
  private StatsProvider statsProvider;

  // last shown contact
  private Contact lastContact = null;

  private System.ComponentModel.IContainer components = null;
  private PnlAddNewContact pnlAddCont;
  private PnlSearchContact pnlSearchCont;

  #endregion
  #region Construct and destruct

  /// <summary>
  /// Constructor.
  /// </summary>
  public PnlAddContact() {
   InitializeComponent();

   InitSkinColors();
  }


  /// <summary>
  /// Additional-post constructor initialization.
  /// </summary>
  internal void InitSkinColors() {
  }

  /// <summary>
  /// Gets global access instance.
  /// </summary>
  public IVippieIIGlobalAccess GlobalAccess {
   get {
    return globalAccess;
   }

   set {
    globalAccess = value;
    // Both children get the same instance. The designer code starts each child with null until
    // this runs.
    pnlSearchCont.GlobalAccess = globalAccess;
    pnlAddCont.GlobalAccess = globalAccess;
   }
  }

  public StatsProvider StatsProvider {
   get {
    return statsProvider;
   }

   set {
    statsProvider = value;
    pnlSearchCont.StatsProvider = statsProvider;
    pnlAddCont.StatsProvider = statsProvider;
   }

  }
  #endregion

  #region Public methods

  /// <summary>
  /// Hides all controls on this panel
  /// </summary>
  public void HideAll() {
   pnlAddCont.HideAll();
   pnlSearchCont.HideAll();
  }

  /// <summary>
  /// Displays the given contact on the add or on the search panel.
  /// </summary>
  /// <param name="pContact"></param>
  public void DisplayContact( Contact pContact ) {
   // hide all
   pnlSearchCont.HideAll();
   if ( pContact == null ) {
    pnlAddCont.HideAll();
   }
   lastContact = pContact;
   if ( pContact != null ) {
    // A real first phone goes straight to the add panel, and the display name is left unchanged.
    if ( pContact.Phones.Count() > 0 && ( pContact.Phones.itemAt( 0 ).PhoneType != EnumPhoneType.noNumber ) ) {
     pnlAddCont.DisplayContact( pContact );
     return ;
    }
    string s = pContact.DisplayName;

    // Strips any mix of leading '+' and '0' characters, for example "+0049" becomes "49".
    while ( !string.IsNullOrEmpty( s ) && ( s[ 0 ] == '+' || s[ 0 ] == '0' ) ) {
     // remove plus and leading 0s
     s = s.Substring( 1 );
    }

    // no number
    if ( string.IsNullOrEmpty( s ) ) {
     // A name made only of '+' and '0' ends up empty. The search panel stays hidden and the add
     // panel keeps its current state.
     return ;
    }
    // The stripped name is written back into the caller's contact object.
    pContact.DisplayName = s;

    ulong i = 0;

    try {
     // Non-digit text, or a value above ulong range, throws. The empty catch leaves i at 0, so
     // "abc" goes to the search panel, while "49" parses to 49 and goes to the add panel.
     i = Convert.ToUInt64( s );
    } catch {}
    if ( i != 0 ) {

     pnlAddCont.DisplayContact( pContact );
    } else {

     pnlSearchCont.DisplayNotFoundContact( pContact );
    }
   }
  }

  /// <summary>
  /// Override dispose to free up all subscriptions and controls.
  /// </summary>
  /// <param name="b"></param>
  protected override void Dispose( bool b ) {
   if ( b && components != null ) {
    components.Dispose();
   }
   base.Dispose( b );
  }

  #endregion

  #region Component Designer generated code

  private void InitializeComponent() {
   this.pnlSearchCont = new PnlSearchContact();
   this.pnlAddCont = new PnlAddNewContact();
   this.SuspendLayout();
   // 
   // pnlSearchCont
   // 
   this.pnlSearchCont.Appearance.BackColor = System.Drawing.Color.White;
   this.pnlSearchCont.Appearance.Options.UseBackColor = true;
   this.pnlSearchCont.Dock = System.Windows.Forms.DockStyle.Fill;
   this.pnlSearchCont.Location = new System.Drawing.Point( 0, 0 );
   this.pnlSearchCont.Margin = new System.Windows.Forms.Padding( 0 );
   this.pnlSearchCont.Name = "pnlSearchCont";
   this.pnlSearchCont.Size = new System.Drawing.Size( 310, 297 );
   this.pnlSearchCont.TabIndex = 6;
   this.pnlSearchCont.GlobalAccess = null;
   this.pnlSearchCont.StatsProvider = null;
   // 
   // pnlAddCont
   // 
   this.pnlAddCont.Appearance.BackColor = System.Drawing.Color.White;
   this.pnlAddCont.Appearance.Options.UseBackColor = true;
   this.pnlAddCont.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.pnlAddCont.Location = new System.Drawing.Point( 0, 297 );
   this.pnlAddCont.Margin = new System.Windows.Forms.Padding( 0 );
   this.pnlAddCont.Name = "pnlAddCont";
   this.pnlAddCont.Size = new System.Drawing.Size( 310, 172 );
   this.pnlAddCont.TabIndex = 7;
   this.pnlAddCont.GlobalAccess = null;
   this.pnlAddCont.StatsProvider = null;
   // 
   // PnlAddContact
   // 
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
   this.Controls.Add( this.pnlSearchCont );
   this.Controls.Add( this.pnlAddCont );
   this.Name = "PnlAddContact";
   this.Size = new System.Drawing.Size( 310, 469 );
   this.ResumeLayout( false );
  }

  #endregion

 }
}
