/*
 * Edits a user profile in a DevExpress user control. LoadProfile fills the editors from
 * this.profile. On save, ValidateInput checks the e-mail and birthday, and ApplyChanges copies the
 * editor values back and reports whether any differ. The profile update, avatar upload and avatar
 * removal are then queued as separate WebSynch requests, each with its own callback. Images picked
 * from the dialog or a path are cropped to a centred square, scaled down to at most 200 pixels and
 * written to one fixed JPEG in the data folder, which the save step later uploads. The
 * avatarChanged and avatarRemoved flags carry the pending avatar action from the pickers to the
 * save step.
 */
using DevExpress.XtraEditors;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.DraneVex.WebApiClient.Requests;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Softphone
{
	internal partial class UserProfileControl : XtraUserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveButton_Click(object sender, EventArgs e)
		{
			// Shared by all three branches so the progress indicator is shown at most once,
			// whichever requests are started.
			bool progressShown = false;
			this.closeRequested = false;
			// On failure ValidateInput has already shown a message; returning here leaves the
			// profile untouched and edit mode on.
			if (!this.ValidateInput())
			{
				return;
			}
			// ApplyChanges writes the editor values into this.profile as a side effect, so the
			// request built by UpdateProfile carries them. A request is sent only when something
			// differed.
			bool profileChanged = this.ApplyChanges();
			if (profileChanged)
			{
				this.profileUpdatePending = true;
				ProgressIndicator.Instance.Show(101, "", this);
				progressShown = true;
				this.UpdateProfile();
			}
			bool avatarPending = this.avatarChanged;
			if (avatarPending)
			{
				bool showProgress = !progressShown;
				if (showProgress)
				{
					ProgressIndicator.Instance.Show(101, "", this);
					progressShown = true;
				}
				// The same path that OpenFileDialog_FileOk and LoadAvatarFromFile write to, so the
				// upload sends the most recently cropped image.
				string text = Path.Combine(AppData.dataFolder, "Avatar_temp.jpg");
				AppData.setUserAvatarPath(text);
				AppData.AppConf.UserALC = DateTime.UtcNow;
				AppData.AppConf.SaveUserALC();
				this.avatarUploaded = true;
				// UploadAvatar clears avatarChanged after queuing, so a later save does not upload
				// again unless a new image is picked.
				this.UploadAvatar(text);
			}
			bool removalPending = this.avatarRemoved;
			if (removalPending)
			{
				bool showProgress = !progressShown;
				if (showProgress)
				{
					ProgressIndicator.Instance.Show(101, "", this);
					progressShown = true;
				}
				this.avatarDeleted = true;
				this.RemoveAvatar();
			}
			// Raised right after the requests are handed to WebSynch, with the original sender and
			// arguments.
			bool hasHandler = this.SaveClicked != null;
			if (hasHandler)
			{
				this.SaveClicked(sender, e);
			}
			// Edit mode ends here on every path that passed validation, whatever the requests
			// later report.
			this.SetEditMode(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateProfile()
		{
			WebSynch webSynch = new WebSynch();
			UpdateProfileRequest request = new UpdateProfileRequest(AppData.getUsername(0), AppData.getUsername(0), AppData.getData(0), this.profile);
			// OnProfileUpdated goes in the third handler slot, with this control as the fourth
			// argument.
			request.setResultHandlers(null, null, new Action<UpdateProfileRequest>(this.OnProfileUpdated), this);
			webSynch.addRequest(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UploadAvatar(string localpath)
		{
			WebSynch webSynch = new WebSynch();
			UploadAvatarRequest request = new UploadAvatarRequest(AppData.getUsername(0), AppData.getUsername(0), AppData.getData(0), localpath);
			request.setResultHandlers(null, null, new Action<UploadAvatarRequest>(this.OnAvatarUploaded), this);
			webSynch.addRequest(request);
			this.avatarChanged = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveAvatar()
		{
			WebSynch webSynch = new WebSynch();
			RemoveAvatarRequest request = new RemoveAvatarRequest(AppData.getUsername(0), AppData.getUsername(0), AppData.getData(0));
			// Unlike the other two requests, OnAvatarRemoved goes in the first handler slot and
			// the last two are null.
			request.setResultHandlers(new Action<RemoveAvatarRequest>(this.OnAvatarRemoved), this, null, null);
			webSynch.addRequest(request);
			this.avatarRemoved = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideConfirmation(object sender, EventArgs e)
		{
			this.FrmGbl.vgaHideGlobalConfirmation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateInput()
		{
			bool result;
			// With no profile loaded there is nothing to check, so validation passes; ApplyChanges
			// then reports no change.
			if (this.profile == null)
			{
				result = true;
			}
			else
			{
				string text = this.emailTextEdit.Text;
				bool invalid = text.Length > 0 && !Regex.IsMatch(text, "^[_A-Za-z0-9-\\+]+(\\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\\.[A-Za-z0-9]+)*(\\.[A-Za-z]{2,})$");
				if (invalid)
				{
					this.FrmGbl.vgaShowGlobalConfirmation(RennoZa.LanmeniaII.Properties.Resources.GetInvalidEmailMessage(), "", new EventHandler(this.HideConfirmation), null);
					result = false;
				}
				else
				{
					DateTime dateTime = this.birthdayDateEdit.DateTime;
					// Year 1 is what a cleared editor yields, so only a set date is range-checked.
					// It must fall between 1900 and now.
					bool hasDate = dateTime.Year > 1;
					if (hasDate)
					{
						invalid = (dateTime > DateTime.Now || dateTime.Year < 1900);
						if (invalid)
						{
							this.FrmGbl.vgaShowGlobalConfirmation(RennoZa.LanmeniaII.Properties.Resources.GetInvalidBirthdayMessage(), "", new EventHandler(this.HideConfirmation), null);
							return false;
						}
					}
					result = true;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ApplyChanges()
		{
			bool result;
			if (this.profile == null)
			{
				result = false;
			}
			else
			{
				bool changed = false;
				bool firstNameChanged = this.profile.fn != this.firstNameTextEdit.Text;
				if (firstNameChanged)
				{
					this.profile.fn = this.firstNameTextEdit.Text;
					changed = true;
				}
				bool lastNameChanged = this.profile.ln != this.lastNameTextEdit.Text;
				if (lastNameChanged)
				{
					this.profile.ln = this.lastNameTextEdit.Text;
					changed = true;
				}
				// An empty box stores the literal "NULL". This counts as a change only if the old
				// value was a real address, compared case-insensitively. For example, an old value
				// of "" becomes "NULL" without setting changed.
				bool hasEmail = this.emailTextEdit.Text.Length > 0;
				if (hasEmail)
				{
					bool emailChanged = this.profile.em != this.emailTextEdit.Text;
					if (emailChanged)
					{
						this.profile.em = this.emailTextEdit.Text;
						changed = true;
					}
				}
				else
				{
					bool emailCleared = !string.IsNullOrEmpty(this.profile.em) && this.profile.em.ToUpperInvariant() != "NULL";
					if (emailCleared)
					{
						changed = true;
					}
					this.profile.em = "NULL";
				}
				bool countryChanged = this.profile.co != this.countryCode;
				if (countryChanged)
				{
					this.profile.co = this.countryCode;
					changed = true;
				}
				// Index 1 maps to "m" and index 2 to "f"; any other selection maps to "NULL".
				string text = "NULL";
				int selectedIndex = this.genderComboBox.SelectedIndex;
				if (selectedIndex != 1)
				{
					if (selectedIndex == 2)
					{
						text = "f";
					}
				}
				else
				{
					text = "m";
				}
				bool genderDiffers = this.profile.sx != text;
				if (genderDiffers)
				{
					// When sx is empty and the selection gives "NULL", nothing is written, so an
					// unset value is not flagged as changed.
					bool genderChanged = !string.IsNullOrEmpty(this.profile.sx) || !(text == "NULL");
					if (genderChanged)
					{
						this.profile.sx = text;
						changed = true;
					}
				}
				DateTime dateTime = this.birthdayDateEdit.DateTime;
				// A cleared editor formats as "0001-01-01", which always differs from the stored
				// text, so the branches below decide what that means.
				string text2 = dateTime.ToString("yyyy-MM-dd");
				bool birthdayDiffers = this.profile.bd != text2;
				if (birthdayDiffers)
				{
					bool hadBirthday = !string.IsNullOrEmpty(this.profile.bd);
					// If a birthday was stored, clearing the editor writes "NULL". If none was
					// stored, a cleared editor writes nothing. For example, bd "" with an empty
					// editor leaves bd unchanged and changed false.
					if (hadBirthday)
					{
						dateTime = this.birthdayDateEdit.DateTime;
						bool hasDate = dateTime.Year >= 2;
						if (hasDate)
						{
							this.profile.bd = dateTime.ToString("yyyy-MM-dd");
							changed = true;
						}
						else
						{
							this.profile.bd = "NULL";
							changed = true;
						}
					}
					else
					{
						dateTime = this.birthdayDateEdit.DateTime;
						bool hasDate = dateTime.Year >= 2;
						if (hasDate)
						{
							this.profile.bd = dateTime.ToString("yyyy-MM-dd");
							changed = true;
						}
					}
				}
				bool cityChanged = this.profile.ci != this.cityTextEdit.Text;
				if (cityChanged)
				{
					this.profile.ci = this.cityTextEdit.Text;
					changed = true;
				}
				// sp holds "1" or "0". Any other stored value counts as changed and is
				// overwritten.
				bool isChecked = this.showProfileCheckEdit.Checked;
				if (isChecked)
				{
					bool visibilityChanged = this.profile.sp != "1";
					if (visibilityChanged)
					{
						changed = true;
					}
					this.profile.sp = "1";
				}
				else
				{
					bool visibilityChanged = this.profile.sp != "0";
					if (visibilityChanged)
					{
						changed = true;
					}
					this.profile.sp = "0";
				}
				result = changed;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadProfile()
		{
			// Outside edit mode, empty fields show the not-specified text. In edit mode they show
			// the raw values, so that text never ends up in an editor the user saves.
			bool noProfile = this.profile == null;
			if (!noProfile)
			{
				// The label falls back from un to pn, then to the display name, then to the short
				// application name.
				string text = this.profile.un;
				bool empty = string.IsNullOrEmpty(text);
				if (empty)
				{
					text = this.profile.pn;
				}
				empty = string.IsNullOrEmpty(text);
				if (empty)
				{
					text = AppData.getDisplayName(0);
				}
				bool hasName = !string.IsNullOrEmpty(text);
				if (hasName)
				{
					this.userNameLabel.Text = text;
				}
				else
				{
					this.userNameLabel.Text = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
				}
				bool showFirstName = !string.IsNullOrEmpty(this.profile.fn) || this.editMode;
				if (showFirstName)
				{
					this.firstNameTextEdit.Text = this.profile.fn;
				}
				else
				{
					this.firstNameTextEdit.Text = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				bool showLastName = !string.IsNullOrEmpty(this.profile.ln) || this.editMode;
				if (showLastName)
				{
					this.lastNameTextEdit.Text = this.profile.ln;
				}
				else
				{
					this.lastNameTextEdit.Text = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				// The "NULL" marker written by ApplyChanges is shown as an empty box.
				bool showEmail = (!string.IsNullOrEmpty(this.profile.em) && this.profile.em != "NULL") || this.editMode;
				if (showEmail)
				{
					bool emailEmpty = string.IsNullOrEmpty(this.profile.em) || this.profile.em == "NULL";
					if (emailEmpty)
					{
						this.emailTextEdit.Text = "";
					}
					else
					{
						this.emailTextEdit.Text = this.profile.em;
					}
				}
				else
				{
					this.emailTextEdit.Text = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				bool isMale = this.profile.sx == "m";
				if (isMale)
				{
					this.genderComboBox.SelectedIndex = 1;
				}
				else
				{
					bool isFemale = this.profile.sx == "f";
					if (isFemale)
					{
						this.genderComboBox.SelectedIndex = 2;
					}
					else
					{
						// An unknown value blanks the combo text in edit mode but selects index 0
						// when only viewing.
						bool inEditMode = this.editMode;
						if (inEditMode)
						{
							this.genderComboBox.Text = "";
						}
						else
						{
							this.genderComboBox.SelectedIndex = 0;
						}
					}
				}
				// A stored birthday is used only if it has at least 10 characters and is not
				// "NULL". It is read at fixed yyyy-MM-dd positions: "1985-07-23" gives 1985, 7 and
				// 23. Unparsable text is caught and clears the editor.
				bool showBirthday = (!string.IsNullOrEmpty(this.profile.bd) && this.profile.bd.Length > 9 && this.profile.bd.ToUpperInvariant() != "NULL") || this.editMode;
				if (showBirthday)
				{
					bool hasBirthday = !string.IsNullOrEmpty(this.profile.bd) && this.profile.bd.Length > 9 && this.profile.bd.ToUpperInvariant() != "NULL";
					if (hasBirthday)
					{
						try
						{
							int year = Convert.ToInt32(this.profile.bd.Substring(0, 4));
							int month = Convert.ToInt32(this.profile.bd.Substring(5, 2));
							int day = Convert.ToInt32(this.profile.bd.Substring(8, 2));
							this.birthdayDateEdit.DateTime = new DateTime(year, month, day);
							bool isMinYear = year == 1;
							if (isMinYear)
							{
								this.birthdayDateEdit.EditValue = null;
							}
						}
						catch
						{
							this.birthdayDateEdit.EditValue = null;
						}
					}
					else
					{
						this.birthdayDateEdit.EditValue = null;
					}
				}
				else
				{
					bool inEditMode = this.editMode;
					if (inEditMode)
					{
						this.birthdayDateEdit.EditValue = null;
					}
					else
					{
						// In view mode the date editor is given the not-specified text instead of
						// a date.
						this.birthdayDateEdit.EditValue = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
					}
				}
				this.countryCode = this.profile.co;
				bool showCallingCode = !string.IsNullOrEmpty(this.profile.cc) || this.editMode;
				if (showCallingCode)
				{
					this.countryCallingCode = this.profile.cc;
				}
				else
				{
					this.countryCallingCode = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				// The countries form is obtained with OnCountryClicked passed in, then used to
				// look up the flag and name for profile.co.
				FormCountries formCountries = this.FrmGbl.FrmCountries.getReplacingClicked(new EventHandler<CountryClickedEventArgs>(this.OnCountryClicked));
				Bitmap flagForAcronim = formCountries.getFlagForAcronim(this.profile.co);
				this.SetCountryFlag(flagForAcronim);
				string nameForAcronym = formCountries.getNameForAcronym(this.profile.co);
				bool showCountry = !string.IsNullOrEmpty(nameForAcronym) || this.editMode;
				if (showCountry)
				{
					this.countryNameLabel.Text = nameForAcronym;
				}
				else
				{
					this.countryNameLabel.Text = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				bool showCity = !string.IsNullOrEmpty(this.profile.ci) || this.editMode;
				if (showCity)
				{
					this.cityTextEdit.Text = this.profile.ci;
				}
				else
				{
					this.cityTextEdit.Text = RennoZa.LanmeniaII.Properties.Resources.GetNotSpecifiedText();
				}
				// The box is checked only when sp is exactly "1".
				this.showProfileCheckEdit.Checked = (this.profile.sp == "1");
				bool showPhone = !string.IsNullOrEmpty(this.profile.pn) || this.editMode;
				if (showPhone)
				{
					this.phoneNumberLabel.Text = this.profile.pn;
				}
				else
				{
					this.phoneNumberLabel.Text = "";
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Bitmap CropAvatar(Bitmap src)
		{
			int width = src.Width;
			int height = src.Height;
			Rectangle rectangle;
			// Cuts a centred square from the longer side. For example, 400x300 gives x offset 50
			// and a 300x300 square, which is then scaled to 200x200. A 150x100 image yields a
			// 100x100 square that is kept as is.
			if (width > height)
			{
				rectangle = new Rectangle((int)((width - height) / 2d), 0, height, height);
			}
			else
			{
				rectangle = new Rectangle(0, (int)((height - width) / 2d), width, width);
			}
			Bitmap cropped = src.Clone(rectangle, src.PixelFormat);
			// The crop is square, so checking the width alone is enough.
			bool smallEnough = cropped.Width <= 200;
			Bitmap result;
			if (smallEnough)
			{
				result = cropped;
			}
			else
			{
				Bitmap bitmap = new Bitmap(200, 200);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.DrawImage(cropped, new Rectangle(0, 0, 200, 200), new Rectangle(0, 0, cropped.Width, cropped.Height), GraphicsUnit.Pixel);
				graphics.Flush();
				result = bitmap;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenFileDialog_FileOk(object sender, CancelEventArgs e)
		{
			Bitmap bitmap;
			try
			{
				// The image is copied into a new Bitmap so that disposing the loaded one releases
				// the source file. A non-bitmap image gives null from "as", and the copy then
				// throws into the catch.
				using (Bitmap bitmap2 = (Image.FromFile(this.openFileDialog.FileName) as Bitmap))
				{
					bitmap = new Bitmap(bitmap2);
				}
			}
			catch
			{
				// An unreadable file returns quietly, leaving the flags and the stored JPEG as
				// they were.
				return;
			}
			string text = Path.Combine(AppData.dataFolder, "Avatar_temp.jpg");
			Bitmap bitmap3 = this.CropAvatar(bitmap);
			try
			{
				bitmap3.Save(text, ImageFormat.Jpeg);
			}
			catch (Exception)
			{
				// If the JPEG cannot be written, the flags stay unchanged and no event is raised.
				return;
			}
			bitmap.Dispose();
			// Clearing avatarRemoved means a save uploads the new image instead of deleting the
			// avatar.
			this.avatarRemoved = false;
			this.avatarChanged = true;
			bool hasHandler = this.AvatarChanged != null;
			if (hasHandler)
			{
				// Listeners get the saved JPEG path as the label text of LabelEditEventArgs, with
				// item 0.
				this.AvatarChanged(this, new LabelEditEventArgs(0, text));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadAvatarFromFile(string path)
		{
			Bitmap bitmap;
			try
			{
				using (Bitmap bitmap2 = new Bitmap(path))
				{
					bitmap = new Bitmap(bitmap2);
				}
			}
			catch
			{
				return;
			}
			string text = Path.Combine(AppData.dataFolder, "Avatar_temp.jpg");
			Bitmap bitmap3 = this.CropAvatar(bitmap);
			try
			{
				bitmap3.Save(text, ImageFormat.Jpeg);
			}
			catch (Exception)
			{
				return;
			}
			bitmap.Dispose();
			this.avatarRemoved = false;
			this.avatarChanged = true;
			bool hasHandler = this.AvatarChanged != null;
			if (hasHandler)
			{
				this.AvatarChanged(this, new LabelEditEventArgs(0, text));
			}
		}
	}
}
