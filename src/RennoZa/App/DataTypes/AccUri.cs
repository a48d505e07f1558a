using System;

using SipEngine;
using RennoZa.App.Enums;
using RennoZa.Networking;

namespace RennoZa.App.DataTypes
{
    public class AccUri
    {
        public string fullName;
        public string name;
        public string domain;
        public string longName;
        public string dispName;


        public AccUri(string newAccUri)
        {
            fullName = newAccUri;
            decode();
        }

        protected void decode()
        {
            string temp = fullName;
            int firstPos = temp.IndexOf('"');
            int lastPos = 0;

            if (firstPos >= 0)
            {
                lastPos = temp.IndexOf('"', firstPos + 1);
                if ((lastPos - firstPos) > 2)
                    dispName = temp.Substring(firstPos + 1, lastPos - firstPos -1);
                else
                    dispName = "";

                temp = temp.Substring(lastPos + 1);
            }
            else dispName = "";

            firstPos = temp.IndexOf(':');
            if(firstPos >= 0)
            {
                lastPos = temp.IndexOf('>');
                if (lastPos > 0)
                    temp = temp.Substring(firstPos + 1, lastPos - firstPos - 1);
                else
                    temp = temp.Substring(firstPos + 1);
            }
            else temp = "";

            longName = temp;

            int separatorPos = temp.IndexOf('@');
            if (separatorPos > 0 && separatorPos < (temp.Length - 1))
            {
                name = temp.Substring(0, separatorPos);
                domain = temp.Substring(separatorPos + 1);
            }
            else
            {
                name = "";
                domain = "";
            }
        }

        protected void code()
        {
        }


        public void getFields(ref string _dispName, ref string _name, ref string _domain, ref string _longName)
        {
            _dispName = dispName;
            _name = name;
            _domain = domain;
            _longName = longName;
        }
    }
}
