using System;
using System.Collections.Generic;

using SipEngine;
using RennoZa.Networking;
using RennoZa.App.Enums;

namespace RennoZa.App.DataTypes
{
	public class AppAccInfo : IAppAccInfo, IEqualityComparer<string>
	{
		protected int id;
		protected bool is_default;

		public string acc_uri;
		public bool has_registration;
		public int expires;
		public pjsip_status_code status = pjsip_status_code.PJSIP_SC_UNAUTHORIZED;
		public int reg_last_err;
		public string status_text;
		public bool online_status;
		public string online_status_text;
		public bool loginChanged;

		public string name;
		public string domain;
		public string longName;
		public string dispName;


        public AppAccInfo()
        {
        }

		public static void copyPjsuaAccInfo(PjsuaAccInfo oldPAI, ref AppAccInfo newAAI)
		{
			newAAI.id = oldPAI.id;
			newAAI.is_default = oldPAI.is_default;

			newAAI.acc_uri = oldPAI.acc_uri;
			newAAI.has_registration = oldPAI.has_registration;
			newAAI.expires = oldPAI.expires;
			newAAI.status = pjsip_status_code_translator.translate(oldPAI.status);
			newAAI.reg_last_err = oldPAI.reg_last_err;
			newAAI.status_text = oldPAI.status_text;
			newAAI.online_status = oldPAI.online_status;
			newAAI.online_status_text = oldPAI.online_status_text;

			AccUri uri = new AccUri(newAAI.acc_uri);

			newAAI.name = uri.name;
			newAAI.domain = uri.domain;
			newAAI.longName = uri.longName;
			newAAI.dispName = uri.dispName;
		}

		public void CopyTo(ref AppAccInfo newAAI)
		{
			newAAI.id = this.id;
			newAAI.is_default = this.is_default;

			newAAI.acc_uri = this.acc_uri;
			newAAI.has_registration = this.has_registration;
			newAAI.expires = this.expires;
			newAAI.status = this.status;
			newAAI.reg_last_err = this.reg_last_err;
			newAAI.status_text = this.status_text;
			newAAI.online_status = this.online_status;
			newAAI.online_status_text = this.online_status_text;

			newAAI.name = this.name;
			newAAI.domain = this.domain;
			newAAI.longName = this.longName;
			newAAI.dispName = this.dispName;
		}

		public bool Equals(string x, string y)
		{
			if ((x != null) &&
				(y != null) &&
				(x.ToUpperInvariant() == y.ToUpperInvariant()))
				return true;

			return false;
		}

		public int GetHashCode(string obj)
		{
			return obj.ToUpperInvariant().GetHashCode();
		}

		#region IAppAccInfo Members

		int IAppAccInfo.Id
		{
			get { return this.id; }
		}

		bool IAppAccInfo.IsDefault
		{
			get { return this.is_default; }
		}

		string IAppAccInfo.AccUri
		{
			get { return this.acc_uri; }
		}

		bool IAppAccInfo.HasRegistration
		{
			get { return this.has_registration; }
		}

		int IAppAccInfo.Expires
		{
			get { return this.expires; }
		}

		pjsip_status_code IAppAccInfo.Status
		{
			get { return this.status; }
		}

		int IAppAccInfo.RegLastErr
		{
			get { return this.reg_last_err; }
		}

		string IAppAccInfo.StatusText
		{
			get { return this.status_text; }
		}

		bool IAppAccInfo.OnlineStatus
		{
			get { return this.online_status; }
		}

		string IAppAccInfo.OnlineStatusText
		{
			get { return this.online_status_text; }
		}

		bool IAppAccInfo.LoginChanged
		{
			get { return loginChanged; }
		}

		string IAppAccInfo.Name
		{
			get { return this.name; }
		}

		string IAppAccInfo.Domain
		{
			get { return this.domain; }
		}

		string IAppAccInfo.LongName
		{
			get { return this.longName; }
		}

		string IAppAccInfo.DispName
		{
			get { return this.dispName; }
		}


		#endregion
	}
}
