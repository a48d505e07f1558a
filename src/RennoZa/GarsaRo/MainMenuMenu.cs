/*
 * Hosts the main menu's column of badge labels and relays their click events to its own
 * subscribers. It also records the current menu and sub-item selection. Callers flag badges by
 * menu and sub-item, each pair stored as one integer key in a dictionary guarded by a mutex. A 200
 * ms timer then rereads that dictionary on every tick. Each tick alternates flagged badges between
 * states 1 and 2, resets cleared ones to 0, and stops the timer once nothing is flagged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    internal partial class MainMenuMenu : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by SetLastSelection; child clicks alone do not change it.
        /// </summary>
        private MainMenuSelectionEnum _LastSelection;
        /// <summary>
        /// Backing delegate for the MainMenuClicked event, combined and removed by hand in the
        /// event accessors.
        /// </summary>
        private MainMenuEventHandler MainMenuEvent;

        /// <summary>
        /// Owns tmrFlash, so disposing this container also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BadgeImageLabel subContacts;
        private BadgeImageLabel subMessages;
        private BadgeImageLabel subDialpad;
        private BadgeImageLabel subRecents;
        private BadgeImageLabel subMore;
        private BadgeImageLabel subInvite;
        /// <summary>
        /// Drives FlashLogin; InitializeComponent sets its interval to 200 ms, so each badge state
        /// lasts 200 ms.
        /// </summary>
        private System.Windows.Forms.Timer tmrFlash;
        private BadgeImageLabel subHelp;
        /// <summary>
        /// Guards sections so BadgeMenuAdd and BadgeMenuRemove can be called while FlashLogin is
        /// reading it. A Mutex lets the owning thread re-enter.
        /// </summary>
        private System.Threading.Mutex Mutex1 = new System.Threading.Mutex();
        /// <summary>
        /// The badge state drawn on the current tick, flipped between 1 and 2 each time FlashLogin
        /// runs.
        /// </summary>
        private int MutexStep = 1;
        /// <summary>
        /// Key is menu * 10 + sub-item, where menu is 0–5 and sub-item 0 is the menu item itself.
        /// True means flashing and false means cleared but not yet reset on screen.
        /// </summary>
        private Dictionary<int, bool> sections = new Dictionary<int, bool>();
        

        public MainMenuMenu()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
                       
            // Must follow InitializeComponent, because it writes to the label controls created
            // there.
            InitializeImages();
        }

        internal void InitializeImages()
        {
            //
            // assign resources
            //
            subContacts.HeaderImage = RennoZa.GarsaRo.Properties.Resources.DEFAULT_BUDDY;
            // Fills the placeholder in the localized contacts caption with the configured short
            // application name.
            subContacts.HeaderText = RennoZa.GarsaRo.Properties.Resources.LDG_TXT_CONTACTS.Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            subContacts.CircleImage = RennoZa.GarsaRo.Properties.Resources.CONTACTS_CIRCLE;
            subContacts.ButtonImage = RennoZa.GarsaRo.Properties.Resources.CONTACTS_BUTTON;

            subMessages.ButtonImage = RennoZa.GarsaRo.Properties.Resources.CHAT_BUTTON;            
            subDialpad.ButtonImage = RennoZa.GarsaRo.Properties.Resources.DIALPAD_BUTTON;            
            subRecents.HeaderImage = RennoZa.GarsaRo.Properties.Resources.RECENT_CALLS_HEADER;
            subRecents.HeaderText = RennoZa.GarsaRo.Properties.Resources.LDG_TXT_RECENTS; 
            subRecents.ButtonImage = RennoZa.GarsaRo.Properties.Resources.RECENT_CALLS_BUTTON;            
            subMore.HeaderImage = RennoZa.GarsaRo.Properties.Resources.MORE_HEADER;
            subMore.HeaderText = RennoZa.GarsaRo.Properties.Resources.LDG_TXT_MORE;
            subMore.CircleImage = RennoZa.GarsaRo.Properties.Resources.MORE_CIRCLE;
            subMore.ButtonImage = RennoZa.GarsaRo.Properties.Resources.MORE_BUTTON;                        
            subHelp.ButtonImage = RennoZa.GarsaRo.Properties.Resources.HELP_BUTTON;
            subInvite.ButtonImage = RennoZa.GarsaRo.Properties.Resources.INVITE_BUTTON;           
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose does this release the container, and with it the flash
            // timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal still runs on finalizer calls, where components is left alone.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrFlash = new System.Windows.Forms.Timer(this.components);
            this.subHelp = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subInvite = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subMore = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subRecents = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subDialpad = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subMessages = new RennoZa.GarsaRo.BadgeImageLabel();
            this.subContacts = new RennoZa.GarsaRo.BadgeImageLabel();
            this.SuspendLayout();
            // 
            // tmrFlash
            // 
            this.tmrFlash.Interval = 200;
            this.tmrFlash.Tick += new System.EventHandler(this.tmrFlash_Tick);
            // 
            // subHelp
            // 
            this.subHelp.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subHelp.Appearance.Options.UseBackColor = true;
            this.subHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subHelp.Sub1Image = null;
            this.subHelp.Sub1HoverImage = null;
            this.subHelp.Sub1PressedImage = null;
            this.subHelp.Sub2Image = null;
            this.subHelp.Sub2HoverImage = null;
            this.subHelp.Sub2PressedImage = null;
            this.subHelp.Sub3Image = null;
            this.subHelp.Sub3HoverImage = null;
            this.subHelp.Sub3PressedImage = null;
            this.subHelp.Sub4Image = null;
            this.subHelp.Sub4HoverImage = null;
            this.subHelp.Sub4PressedImage = null;
            this.subHelp.MenuImage = global::Softphone_2010.Properties.Resources.menu_help;
            this.subHelp.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_help_hover;
            this.subHelp.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_help_selected;
            this.subHelp.Sub1BadgeState = 0;
            this.subHelp.Sub2BadgeState = 0;
            this.subHelp.Sub3BadgeState = 0;
            this.subHelp.Sub4BadgeState = 0;
            this.subHelp.MenuBadgeState = 0;
            this.subHelp.SubItemCount = 0;
            this.subHelp.ItemHeight = 40;
            this.subHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.subHelp.Location = new System.Drawing.Point(3, 535);
            this.subHelp.Margin = new System.Windows.Forms.Padding(0);
            this.subHelp.Name = "subHelp";
            this.subHelp.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subHelp.Size = new System.Drawing.Size(40, 40);
            this.subHelp.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsHelp;
            this.subHelp.TabIndex = 11;
            this.subHelp.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subInvite
            // 
            this.subInvite.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subInvite.Appearance.Options.UseBackColor = true;
            this.subInvite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subInvite.Sub1Image = null;
            this.subInvite.Sub1HoverImage = null;
            this.subInvite.Sub1PressedImage = null;
            this.subInvite.Sub2Image = null;
            this.subInvite.Sub2HoverImage = null;
            this.subInvite.Sub2PressedImage = null;
            this.subInvite.Sub3Image = null;
            this.subInvite.Sub3HoverImage = null;
            this.subInvite.Sub3PressedImage = null;
            this.subInvite.Sub4Image = null;
            this.subInvite.Sub4HoverImage = null;
            this.subInvite.Sub4PressedImage = null;
            this.subInvite.MenuImage = global::Softphone_2010.Properties.Resources.menu_invite;
            this.subInvite.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_invite_hover;
            this.subInvite.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_invite_selected;
            this.subInvite.Sub1BadgeState = 0;
            this.subInvite.Sub2BadgeState = 0;
            this.subInvite.Sub3BadgeState = 0;
            this.subInvite.Sub4BadgeState = 0;
            this.subInvite.MenuBadgeState = 0;
            this.subInvite.SubItemCount = 0;
            this.subInvite.ItemHeight = 40;
            this.subInvite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.subInvite.Location = new System.Drawing.Point(3, 575);
            this.subInvite.Margin = new System.Windows.Forms.Padding(0);
            this.subInvite.Name = "subInvite";
            this.subInvite.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subInvite.Size = new System.Drawing.Size(40, 40);
            this.subInvite.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsInvite;
            this.subInvite.TabIndex = 10;
            this.subInvite.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subMore
            // 
            this.subMore.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subMore.Appearance.Options.UseBackColor = true;
            this.subMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subMore.Sub1Image = global::Softphone_2010.Properties.Resources.more_sub1;
            this.subMore.Sub1HoverImage = global::Softphone_2010.Properties.Resources.more_sub1_hover;
            this.subMore.Sub1PressedImage = global::Softphone_2010.Properties.Resources.more_sub1_pressed;
            this.subMore.Sub2Image = global::Softphone_2010.Properties.Resources.more_sub2;
            this.subMore.Sub2HoverImage = global::Softphone_2010.Properties.Resources.more_sub2_hover;
            this.subMore.Sub2PressedImage = global::Softphone_2010.Properties.Resources.more_sub2_pressed;
            this.subMore.Sub3Image = global::Softphone_2010.Properties.Resources.more_sub3;
            this.subMore.Sub3HoverImage = global::Softphone_2010.Properties.Resources.more_sub3_hover;
            this.subMore.Sub3PressedImage = global::Softphone_2010.Properties.Resources.more_sub3_pressed;
            this.subMore.Sub4Image = null;
            this.subMore.Sub4HoverImage = null;
            this.subMore.Sub4PressedImage = null;
            this.subMore.MenuImage = global::Softphone_2010.Properties.Resources.menu_more;
            this.subMore.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_more_hover;
            this.subMore.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_more_selected;
            this.subMore.Sub1BadgeState = 0;
            this.subMore.Sub2BadgeState = 0;
            this.subMore.Sub3BadgeState = 0;
            this.subMore.Sub4BadgeState = 0;
            this.subMore.MenuBadgeState = 0;
            this.subMore.SubItemCount = 3;
            this.subMore.ItemHeight = 40;
            this.subMore.Dock = System.Windows.Forms.DockStyle.Top;
            this.subMore.Location = new System.Drawing.Point(3, 372);
            this.subMore.Margin = new System.Windows.Forms.Padding(0);
            this.subMore.Name = "subMore";
            this.subMore.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subMore.Size = new System.Drawing.Size(40, 168);
            this.subMore.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsMore;
            this.subMore.TabIndex = 9;
            this.subMore.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subRecents
            // 
            this.subRecents.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subRecents.Appearance.Options.UseBackColor = true;
            this.subRecents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subRecents.Sub1Image = global::Softphone_2010.Properties.Resources.recents_sub1;
            this.subRecents.Sub1HoverImage = global::Softphone_2010.Properties.Resources.recents_sub1_hover;
            this.subRecents.Sub1PressedImage = global::Softphone_2010.Properties.Resources.recents_sub1_pressed;
            this.subRecents.Sub2Image = global::Softphone_2010.Properties.Resources.recents_sub2;
            this.subRecents.Sub2HoverImage = global::Softphone_2010.Properties.Resources.recents_sub2_hover;
            this.subRecents.Sub2PressedImage = global::Softphone_2010.Properties.Resources.recents_sub2_pressed;
            this.subRecents.Sub3Image = null;
            this.subRecents.Sub3HoverImage = null;
            this.subRecents.Sub3PressedImage = null;
            this.subRecents.Sub4Image = null;
            this.subRecents.Sub4HoverImage = null;
            this.subRecents.Sub4PressedImage = null;
            this.subRecents.MenuImage = global::Softphone_2010.Properties.Resources.menu_recents;
            this.subRecents.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_recents_hover;
            this.subRecents.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_recents_selected;
            this.subRecents.Sub1BadgeState = 0;
            this.subRecents.Sub2BadgeState = 0;
            this.subRecents.Sub3BadgeState = 0;
            this.subRecents.Sub4BadgeState = 0;
            this.subRecents.MenuBadgeState = 0;
            this.subRecents.SubItemCount = 2;
            this.subRecents.ItemHeight = 40;
            this.subRecents.Dock = System.Windows.Forms.DockStyle.Top;
            this.subRecents.Location = new System.Drawing.Point(3, 249);
            this.subRecents.Margin = new System.Windows.Forms.Padding(0);
            this.subRecents.Name = "subRecents";
            this.subRecents.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subRecents.Size = new System.Drawing.Size(40, 123);
            this.subRecents.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents;
            this.subRecents.TabIndex = 8;
            this.subRecents.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subDialpad
            // 
            this.subDialpad.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subDialpad.Appearance.Options.UseBackColor = true;
            this.subDialpad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subDialpad.Sub1Image = null;
            this.subDialpad.Sub1HoverImage = null;
            this.subDialpad.Sub1PressedImage = null;
            this.subDialpad.Sub2Image = null;
            this.subDialpad.Sub2HoverImage = null;
            this.subDialpad.Sub2PressedImage = null;
            this.subDialpad.Sub3Image = null;
            this.subDialpad.Sub3HoverImage = null;
            this.subDialpad.Sub3PressedImage = null;
            this.subDialpad.Sub4Image = null;
            this.subDialpad.Sub4HoverImage = null;
            this.subDialpad.Sub4PressedImage = null;
            this.subDialpad.MenuImage = global::Softphone_2010.Properties.Resources.menu_dialpad;
            this.subDialpad.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_dialpad_hover;
            this.subDialpad.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_dialpad_selected;
            this.subDialpad.Sub1BadgeState = 0;
            this.subDialpad.Sub2BadgeState = 0;
            this.subDialpad.Sub3BadgeState = 0;
            this.subDialpad.Sub4BadgeState = 0;
            this.subDialpad.MenuBadgeState = 0;
            this.subDialpad.SubItemCount = 0;
            this.subDialpad.ItemHeight = 40;
            this.subDialpad.Dock = System.Windows.Forms.DockStyle.Top;
            this.subDialpad.Location = new System.Drawing.Point(3, 206);
            this.subDialpad.Margin = new System.Windows.Forms.Padding(0);
            this.subDialpad.Name = "subDialpad";
            this.subDialpad.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subDialpad.Size = new System.Drawing.Size(40, 43);
            this.subDialpad.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsDialpad;
            this.subDialpad.TabIndex = 7;
            this.subDialpad.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subMessages
            // 
            this.subMessages.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subMessages.Appearance.Options.UseBackColor = true;
            this.subMessages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subMessages.Sub1Image = null;
            this.subMessages.Sub1HoverImage = null;
            this.subMessages.Sub1PressedImage = null;
            this.subMessages.Sub2Image = null;
            this.subMessages.Sub2HoverImage = null;
            this.subMessages.Sub2PressedImage = null;
            this.subMessages.Sub3Image = null;
            this.subMessages.Sub3HoverImage = null;
            this.subMessages.Sub3PressedImage = null;
            this.subMessages.Sub4Image = null;
            this.subMessages.Sub4HoverImage = null;
            this.subMessages.Sub4PressedImage = null;
            this.subMessages.MenuImage = global::Softphone_2010.Properties.Resources.menu_messages;
            this.subMessages.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_messages_hover;
            this.subMessages.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_messages_selected;
            this.subMessages.Sub1BadgeState = 0;
            this.subMessages.Sub2BadgeState = 0;
            this.subMessages.Sub3BadgeState = 0;
            this.subMessages.Sub4BadgeState = 0;
            this.subMessages.MenuBadgeState = 0;
            this.subMessages.SubItemCount = 0;
            this.subMessages.ItemHeight = 40;
            this.subMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.subMessages.Location = new System.Drawing.Point(3, 163);
            this.subMessages.Margin = new System.Windows.Forms.Padding(0);
            this.subMessages.Name = "subMessages";
            this.subMessages.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subMessages.Size = new System.Drawing.Size(40, 43);
            this.subMessages.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsChat;
            this.subMessages.TabIndex = 6;
            this.subMessages.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // subContacts
            // 
            this.subContacts.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.subContacts.Appearance.Options.UseBackColor = true;
            this.subContacts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.subContacts.Sub1Image = global::Softphone_2010.Properties.Resources.contacts_sub1;
            this.subContacts.Sub1HoverImage = global::Softphone_2010.Properties.Resources.contacts_sub1_hover;
            this.subContacts.Sub1PressedImage = global::Softphone_2010.Properties.Resources.contacts_sub1_pressed;
            this.subContacts.Sub2Image = global::Softphone_2010.Properties.Resources.contacts_sub2;
            this.subContacts.Sub2HoverImage = global::Softphone_2010.Properties.Resources.contacts_sub2_hover;
            this.subContacts.Sub2PressedImage = global::Softphone_2010.Properties.Resources.contacts_sub2_pressed;
            this.subContacts.Sub3Image = global::Softphone_2010.Properties.Resources.contacts_sub3;
            this.subContacts.Sub3HoverImage = global::Softphone_2010.Properties.Resources.contacts_sub3_hover;
            this.subContacts.Sub3PressedImage = global::Softphone_2010.Properties.Resources.contacts_sub3_pressed;
            this.subContacts.Sub4Image = null;
            this.subContacts.Sub4HoverImage = null;
            this.subContacts.Sub4PressedImage = null;
            this.subContacts.MenuImage = global::Softphone_2010.Properties.Resources.menu_contacts;
            this.subContacts.MenuHoverImage = global::Softphone_2010.Properties.Resources.menu_contacts_hover;
            this.subContacts.MenuSelectedImage = global::Softphone_2010.Properties.Resources.menu_contacts_selected;
            this.subContacts.Sub1BadgeState = 0;
            this.subContacts.Sub2BadgeState = 0;
            this.subContacts.Sub3BadgeState = 0;
            this.subContacts.Sub4BadgeState = 0;
            this.subContacts.MenuBadgeState = 0;
            this.subContacts.SubItemCount = 3;
            this.subContacts.ItemHeight = 40;
            this.subContacts.Dock = System.Windows.Forms.DockStyle.Top;
            this.subContacts.Location = new System.Drawing.Point(3, 0);
            this.subContacts.Margin = new System.Windows.Forms.Padding(0);
            this.subContacts.Name = "subContacts";
            this.subContacts.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subContacts.Size = new System.Drawing.Size(40, 163);
            this.subContacts.MenuSelection = RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsContacts;
            this.subContacts.TabIndex = 5;
            this.subContacts.MainMenuClicked += new RennoZa.GarsaRo.Menus.MainMenuEventHandler(this.MainMenu_Clicked);
            // 
            // MainMenuMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = global::Softphone_2010.Properties.Resources.menu_background;
            this.Controls.Add(this.subHelp);
            this.Controls.Add(this.subInvite);
            this.Controls.Add(this.subMore);
            this.Controls.Add(this.subRecents);
            this.Controls.Add(this.subDialpad);
            this.Controls.Add(this.subMessages);
            this.Controls.Add(this.subContacts);
            this.DoubleBuffered = true;
            this.Name = "MainMenuMenu";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(46, 615);
            this.ResumeLayout(false);

        }
        #endregion

        public MainMenuSelectionEnum GetLastSelection
        {
            get { return _LastSelection; }
        }

        /// <summary>
        /// Reads the remembered sub-item from the label matching the last selection. Help and any
        /// unmatched value return 0 instead of asking a label.
        /// </summary>
        public int GetSubSelection
        {
            get { 
                switch (_LastSelection)
                {
                    case MainMenuSelectionEnum.mmsContacts:
                        return subContacts.LastSelectedSub();

                    case MainMenuSelectionEnum.mmsChat:
                        return subMessages.LastSelectedSub();

                    case MainMenuSelectionEnum.mmsDialpad:
                        return subDialpad.LastSelectedSub();

                    case MainMenuSelectionEnum.mmsRecents:
                        return subRecents.LastSelectedSub();

                    case MainMenuSelectionEnum.mmsMore:
                        return subMore.LastSelectedSub();

                    case MainMenuSelectionEnum.mmsInvite:
                        return subInvite.LastSelectedSub();                        
                    default:
                        return 0;
                }
            }
        }

        public event MainMenuEventHandler MainMenuClicked
        {
            // Subscribers land on MainMenuEvent, which MainMenu_Clicked invokes for every child
            // label click.
            add { MainMenuEvent = (MainMenuEventHandler)Delegate.Combine(MainMenuEvent, value); }
            remove { MainMenuEvent = (MainMenuEventHandler)Delegate.Remove(MainMenuEvent, value); }
        }

        /// <summary>
        /// Clears the remembered sub-item (-1) on every label except the newly chosen one, then
        /// stores e.SubSelection on that one. Choosing Help clears all six labels and stores
        /// nothing.
        /// </summary>
        public void SetLastSelection(MainMenuEventArgs e)
        {
            _LastSelection = e.Selection;
            if (e.Selection != MainMenuSelectionEnum.mmsContacts)
                subContacts.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsChat)
                subMessages.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsDialpad)
                subDialpad.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsRecents)
                subRecents.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsRecordings)
                subRecents.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsMore)
                subMore.SetLastSelectedSub(-1);
            if (e.Selection != MainMenuSelectionEnum.mmsInvite)
                subInvite.SetLastSelectedSub(-1);

            // Help has no case here, so its label keeps whatever sub-item it had.
            switch (e.Selection)
            {
                case MainMenuSelectionEnum.mmsContacts:
                    subContacts.SetLastSelectedSub(e.SubSelection);
                    break;

                case MainMenuSelectionEnum.mmsChat:
                    subMessages.SetLastSelectedSub(e.SubSelection );
                    break;

                case MainMenuSelectionEnum.mmsDialpad:
                    subDialpad.SetLastSelectedSub(e.SubSelection);
                    break;

                case MainMenuSelectionEnum.mmsRecents:
                    subRecents.SetLastSelectedSub(e.SubSelection);
                    break;

                case MainMenuSelectionEnum.mmsMore:
                    subMore.SetLastSelectedSub(e.SubSelection);
                    break;

                case MainMenuSelectionEnum.mmsInvite:
                    subInvite.SetLastSelectedSub(e.SubSelection);
                    break;
            }            
        }

        /// <summary>
        /// Every label is wired here in InitializeComponent. The event is passed on with the
        /// original sender, so handlers see the clicked label rather than this control.
        /// </summary>
        private void MainMenu_Clicked(object sender, MainMenuEventArgs e)
        {
            //
            // bubble selection event
            //
            if (MainMenuEvent != null)
                MainMenuEvent(sender, e);
        }

        /// <summary>
        /// Maps the menu enum to the index 0–5 that SetBadgeState decodes. Enum values without a
        /// case, such as Help, add nothing.
        /// </summary>
        public void BadgeMenuAdd(MainMenuSelectionEnum selection, int subSelection)
        {
            switch (selection)
            {
                case MainMenuSelectionEnum.mmsContacts:
                    BadgeMenuAdd(0, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsChat:
                    BadgeMenuAdd(1, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsDialpad:
                    BadgeMenuAdd(2, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsRecents:
                    BadgeMenuAdd(3, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsMore:
                    BadgeMenuAdd(4, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsInvite:
                    BadgeMenuAdd(5, subSelection);
                    break;
            }
        }

        /// <summary>
        /// Marks the pair as flashing and starts the timer; adding an existing key just sets it
        /// back to true. For example, menu 3, sub-item 2 gives key 32.
        /// </summary>
        public void BadgeMenuAdd(int menu, int subSelection)
        {
            Mutex1.WaitOne();
            // The sub-item must be 0–9 for FlashLogin's /10 and %10 to split the key back into the
            // same pair.
            int key = menu*10 + subSelection;
            if (sections.ContainsKey(key))
            {
                sections[key] = true;                
            }
            else
            {
                sections.Add(key, true);
                
            }
            // Starting an already running timer keeps it running, so repeated adds are harmless.
            tmrFlash.Start();
            Mutex1.ReleaseMutex();
        }

        /// <summary>
        /// Same enum-to-index mapping as BadgeMenuAdd, so a pair added through one overload can be
        /// removed through either.
        /// </summary>
        public void BadgeMenuRemove(MainMenuSelectionEnum selection, int subSelection)
        {
            switch (selection)
            {
                case MainMenuSelectionEnum.mmsContacts:
                    BadgeMenuRemove(0, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsChat:
                    BadgeMenuRemove(1, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsDialpad:
                    BadgeMenuRemove(2, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsRecents:
                    BadgeMenuRemove(3, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsMore:
                    BadgeMenuRemove(4, subSelection);
                    break;
                case MainMenuSelectionEnum.mmsInvite:
                    BadgeMenuRemove(5, subSelection);
                    break;
            }
        }

        /// <summary>
        /// Only marks the key false; the badge keeps flashing until the next tick resets it to 0
        /// and drops the key. Unknown keys are ignored.
        /// </summary>
        public void BadgeMenuRemove(int menu, int subSelection)
        {
            Mutex1.WaitOne();
            int key = menu * 10 + subSelection;
            if (sections.ContainsKey(key))
            {
                sections[key] = false;                
            }
            Mutex1.ReleaseMutex();
        }

        /// <summary>
        /// Runs on each timer tick.
        /// </summary>
        private void FlashLogin()
        {
            //watch for sections that needs to be removed
            Dictionary<int, bool> temp  = new Dictionary<int, bool>();
            // Collects the keys cleared since the last tick, so their badges can be reset after
            // the lock is released.
            Dictionary<int, bool> temp2 = new Dictionary<int, bool>();
            // The lock covers every read and change of sections in this method, but none of the
            // control updates.
            Mutex1.WaitOne();
            foreach (KeyValuePair<int, bool> pair in sections)
            {
                temp.Add(pair.Key, pair.Value);
            }

            // Walks a copy, because removing entries from sections while enumerating it would
            // throw.
            foreach (KeyValuePair<int, bool> pair in temp)
            {
                if (pair.Value == false)
                {
                    sections.Remove(pair.Key);
                    temp2.Add(pair.Key, pair.Value);
                }
            }

            // temp is reused to snapshot the keys still flashing after the removals.
            temp.Clear();
            foreach (KeyValuePair<int, bool> pair in sections)
            {
                temp.Add(pair.Key, pair.Value);
            }

            // The timer stops once nothing flashes, but this tick still finishes and resets the
            // cleared badges below.
            if (temp.Count == 0)
                tmrFlash.Stop();

            // Released before touching any label, so SetBadgeState runs without holding the mutex.
            Mutex1.ReleaseMutex();

            foreach (KeyValuePair<int, bool> pair in temp2)
            {
                // Key 32 splits into menu 3 (subRecents) and sub-item 2 (Sub2BadgeState).
                int menu = pair.Key/10;
                int submenu = pair.Key%10;
                SetBadgeState(menu, submenu, 0);
            }

            // Toggling before drawing means all flashing badges show the same state on each tick,
            // alternating 2, 1, 2, and so on.
            if (MutexStep == 1)
                MutexStep = 2;
            else
                MutexStep = 1;

            foreach (KeyValuePair<int, bool> pair in temp)
            {
                int menu = pair.Key / 10;
                int submenu = pair.Key % 10;
                SetBadgeState(menu, submenu, MutexStep);
            }            
        }

        /// <summary>
        /// Menus outside 0–5 return early and sub-items outside 0–4 fall through, so unknown keys
        /// change nothing.
        /// </summary>
        private void SetBadgeState(int menu, int submenu, int state)
        {
            BadgeImageLabel parent = null;
            switch (menu)
            {
                case 0:
                    parent = subContacts;
                    break;
                case 1:
                    parent = subMessages;
                    break;
                case 2:
                    parent = subDialpad;
                    break;
                case 3:
                    parent = subRecents;
                    break;
                case 4:
                    parent = subMore;
                    break;
                case 5:
                    parent = subInvite;
                    break;
            }

            if (parent == null)
                return;

            // Sub-item 0 sets the badge on the menu item itself; 1 to 4 set the matching sub-item
            // badges.
            switch (submenu)
            {
                case 0:
                    parent.MenuBadgeState = state;
                    break;
                case 1:
                    parent.Sub1BadgeState = state;
                    break;
                case 2:
                    parent.Sub2BadgeState = state;
                    break;
                case 3:
                    parent.Sub3BadgeState = state;
                    break;
                case 4:
                    parent.Sub4BadgeState = state;
                    break;

            }
        }

        /// <summary>
        /// Forms timer ticks run on the UI thread, so the label updates in FlashLogin happen there.
        /// </summary>
        private void tmrFlash_Tick(object sender, EventArgs e)
        {
            FlashLogin();
        }
        
    } // MainMenuMenu
} // RennoZa.VippieII
