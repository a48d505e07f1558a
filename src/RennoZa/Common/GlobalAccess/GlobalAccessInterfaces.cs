/*
 * Contracts for reaching shared services: a holder exposes one global-access object and one web
 * API client, and both can be set. Many of the client's request methods take an Action callback
 * and a Windows Forms Control, and the callback receives a typed result object. Other methods,
 * such as the avatar, balance and file download requests, return nothing and take no callback.
 */
using System;
using System.Windows.Forms;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.WebApi;
using RennoZa.Common.WebApiResults;

namespace RennoZa.Common.GlobalAccess
    {
    internal interface IGlobalAccessHolder
        {
        ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess
            {
            get;
            set;
            }

        ILanmeniaIIWebApiClient LanmeniaIIWebApi
            {
            get;
            set;
            }
        }

    internal interface ILanmeniaIIWebApiClient
        {
        void getRatesNumber(string number, Action<WebApiDataRatesNumber> outerDelegate, Control invoker);
        void setVoicemailSettings(int mode, string value, Action<WebApiDataSetVoicemail> outerDelegate, Control invoker);
        void getVoicemailSettings(Action<WebApiDataGetVoicemail> outerDelegate, Control invoker);
        void registerUser(string login, string password, string email, Action<WebApiDataRegisterUser> outerDelegate, Control invoker);
        void getUserAvatar();
        void updateContactWebApi(Contact contact);
        /// <summary>
        /// The only client member that returns a value: the call itself returns a bool instead of
        /// reporting through a callback.
        /// </summary>
        bool addContactWebApi(CTcontactAdd contactAdd);
        /// <summary>
        /// Takes both the chat message the upload belongs to and a callback that receives the
        /// upload result.
        /// </summary>
        void sendFileWebApi(string filePath, string fileType, ChatMessage message, Action<WebApiDataUpload> outerDelegate, Control invoker);
        void downloadFileWebApi(string url, ChatMessage message, bool thumbnail);
        void removeWebApi();
        void downloadImageWebApi(string url, ChatMessage message, int width, int height);
        void changePassword(string newPassword, Action<WebApiDataChangePassword> outerDelegate, Control invoker);
        void sendFeedback(string feedbackText, Action<WebApiDataSendFeedback> outerDelegate, Control invoker);
        void searchContacts(string query, Action<WebApiDataSearchContacts> outerDelegate, Control invoker);
        void getBalance();
        }
    }
