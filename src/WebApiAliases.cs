// Names under which the files use the web API client interface, its holder and the web API request classes: each name
// stands for the one readable type.
global using IVippieIIWebApi = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using LanmeniaIIWebApi = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using VippieIIWebApiClient = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using VippieWebAccess = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using WebServiceAccess = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IRennoZaComponentsAccess = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using ILanmeniaIIAccessProvider = RennoZa.Common.GlobalAccess.IGlobalAccessHolder;

global using HelloRequest = Softphone.WebApi.WebApiDataHello;
global using CheckAvatarsRequest = Softphone.WebApi.WebApiDataAvatarCheck;
global using BalancingRequest = RennoZa.DraneVex.WebApiClient.Vm.WebApiDataBalancinggetBalancing;
global using AuthorizeRequest = PhoneDesktop.WebApi.WebApiDataAuthorize;
global using WebApiDataRegisterUser = RennoZa.DraneVex.WebApiClient.WebApiDataAddLocal;
global using ReadContactsRequest = RennoZa.DraneVex.WebApiClient.WebApiDataGetLocal;
global using AddContactRequest = RennoZa.DraneVex.WebApi.WebApiMyContact;
global using WebApiDataAddContactWebApi = RennoZa.DraneVex.WebApi.WebApiMyContact;
global using WebApiDataUpdateContactWebApi = WebApiRequests.WebApiDataAddLocal;
global using WebApiDataSearchContacts = RennoZa.DraneVex.WebApi.WebApiSearch;
global using ContactAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiImageDownload;
global using GetPhotoRequest = RennoZa.DraneVex.WebApiClient.WebApiImageDownload;
global using WebApiDataGetUserAvatar = RennoZa.DraneVex.WebApiClient.WebApiImageDownload;
global using GetContactProfileRequest = RennoZa.DraneVex.WebApiClient.WebApiDataProfile;
global using UpdateProfileRequest = WebApiCalls.DetailsServ;
global using UpdateNameResponse = WebApiCalls.DetailsServ;
global using UploadAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiDataAvatar;
global using UploadAvatarResponse = RennoZa.DraneVex.WebApiClient.WebApiDataAvatar;
global using RemoveAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiDataAvatarDelete;
global using DeleteAvatarResponse = RennoZa.DraneVex.WebApiClient.WebApiDataAvatarDelete;
global using WebApiDataRemoveWebApi = WebApiRequests.WebApiDataRemove;
global using WebApiDataGetVoicemail = RennoZa.DraneVex.WebApiClient.Vm.WebApiDataVMget;
global using VoicemailSettingsResponse = RennoZa.DraneVex.WebApiClient.Vm.WebApiDataVMget;
global using WebApiDataSetVoicemail = RennoZa.LanmeniaII.WebApi.WebApiDataSetVoicemail;
global using WebApiDataSendFeedback = RennoZa.DraneVex.WebApiClient.WebApiDataFeedback;
global using WebApiDataRatesNumber = RennoZa.GarsaRo.WebApi.Rates.WebApiRates;
global using WebApiDataUpload = RennoZa.GarsaRo.WebApi.WebApiDataUpload;
global using WebApiDataDownload = RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload;

// Namespaces that files import for the web API types above, or without using any of their types.
namespace RennoZa.Common.GlobalAccess { }
namespace RennoZa.DraneVex.WebApiClient.Requests { }
namespace RennoZa.DraneVex.WebApiClient.Responses { }
namespace RennoZa.Common.WebApiResults { }
namespace RennoZa.Common.JsonclassesWebApi { }
namespace RennoZa.GarsaRo.WebRequests { }
namespace RennoZa.GarsaRo.WebAccess { }
namespace RennoZa.GarsaRo.Helpers { }
namespace RennoZa.LanmeniaII.WebService { }
namespace SyraTia.WebApi { }
namespace WebApiResponses { }
namespace RennoZa.AmplayerRunnerClient { }
namespace RennoZa.Contacts.Controls { }
namespace RennoZa.Common.Settings { }
namespace DataModel { }
