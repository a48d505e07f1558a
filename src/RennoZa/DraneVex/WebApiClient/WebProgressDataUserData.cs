// The user's own profile under the name the main window asks for it: WebApiDataProfile (profile.ashx) does the request,
// getData() hands on its result (the request classes keep getData() for the form fields they send).
using System;
using System.Windows.Forms;

namespace RennoZa.DraneVex.WebApiClient
{
    class WebProgressDataUserData : IWebRequest
    {
        private readonly WebApiDataProfile request;

        public WebProgressDataUserData(string l, string u, string p)
        {
            request = new WebApiDataProfile(l, u, p);
        }
        public int ResCode
        {
            get { return request.ResCode; }
        }
        public CTpresonalData getData()
        {
            return request.GetProfile();
        }
        public void setResultHandlers(Action<WebProgressDataUserData> innerDelegate, Control innerCaller,
                                      Action<WebProgressDataUserData> outerDelegate, Control outerCaller)
        {
            request.setResultHandlers(innerDelegate == null ? null : new Action<WebApiDataProfile>(r => innerDelegate(this)), innerCaller,
                                      outerDelegate == null ? null : new Action<WebApiDataProfile>(r => outerDelegate(this)), outerCaller);
        }
        public void processRequest()
        {
            request.processRequest();
        }
    }
}
