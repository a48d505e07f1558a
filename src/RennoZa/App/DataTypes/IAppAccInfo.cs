using RennoZa.App.Managers;
#if IPHONE
using MonoTouch.UIKit;
using MonoTouch.Foundation;
#endif

namespace RennoZa.App.DataTypes
    {
    public interface IAppAccInfo
        {
            int Id
            {
                get;
            }

            bool IsDefault
            {
                get;
            }

            string AccUri
            {
                get;
            }

            bool HasRegistration
            {
                get;
            }

            int Expires
            {
                get;
            }

        Enums.pjsip_status_code Status { get; }

            int RegLastErr
            {
                get;
            }

            string StatusText
            {
                get;
            }

            bool OnlineStatus
            {
                get;
            }

            string OnlineStatusText
            {
                get;
            }

            bool LoginChanged
            {
                get;
            }
            
            string Name
            {
                get;
            }

            string Domain
            {
                get;
            }

            string LongName
            {
                get;
            }

            string DispName
            {
                get;
            }
        }
    }
