/*
 * Translates an integer error code into a short English message through one static lookup; any
 * code without its own case falls back to a generic text that carries the number.
 */
#region Using directives
using System;
#endregion

namespace RennoZa.DraneVex.WebApiClient
{
    public class ErrorCodes
    {
        /// <summary>
        /// Each code matches its case exactly, so listing 420 before 410 changes nothing.
        /// </summary>
        public static string getErr(int eCode)
        {
            switch (eCode)
            {
                case 200: return "OK";
                case 400: return "Invalid parameters";
                case 401: return "Invalid password";
                case 402: return "Invalid login";
                // Codes 403 and 404 both return the same text, so callers cannot tell them apart
                // from the message alone.
                case 403: return "Invalid method";
                case 404: return "Invalid method";
                case 405: return "Invalid verification code";
                case 406: return "Invalid Login/Password";
                case 407: return "Invalid Content-Type header";
                case 408: return "Username already used";
                case 409: return "E-mail already exists";
                case 420: return "Invalid Json format";
                case 410: return "Envalid e-mail format";
                case 419: return "Invalic country code";
                case 500: return "Internal server error";
                case 501: return "Connection security error";
                // For example, 418 returns "Unrecognized error :418", with no space between the
                // colon and the number.
                default: return "Unrecognized error :" + eCode;
            }
        }
    }
}
