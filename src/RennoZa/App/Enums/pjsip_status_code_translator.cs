/*
 * Converts an integer status code from the SipEngine layer into the application's own
 * pjsip_status_code enum, so the rest of the app can switch on a typed value instead of a raw
 * number. The single static method compares the input against each SipEngine status accessor in
 * turn and returns the matching enum member at the first hit. Most codes map to the member with
 * the same name. Two transaction-level failures are folded into ordinary response codes, and any
 * value with no match ends up as PJSIP_SC_NOT_IMPLEMENTED.
 */
using System.Linq;
using SipEngine;

namespace RennoZa.App.Enums
{
    public class pjsip_status_code_translator
    {
        /// <summary>
        /// Walks a linear chain of comparisons, and each accessor is called again on every check,
        /// so an input that matches nothing calls every accessor once before it reaches the
        /// fallback. Order only matters if two accessors return the same integer; in that case the
        /// earlier line decides the result. Negative, zero or otherwise unknown values never throw
        /// and simply drop through to the default at the end.
        /// </summary>
        public static pjsip_status_code translate(int value)
        {
            // from SIP Engine - pjsip_status_code to - RennoZa.App.Enums.pjsip_status_code
            if (value == e_pjsip_status_code.PJSIP_SC_TRYING())                         return pjsip_status_code.PJSIP_SC_TRYING;
            // The chain follows the SIP response classes in order: provisional, success,
            // redirection, client errors, server errors, then global failures. A new code can go
            // anywhere without changing existing results, as long as its accessor value differs
            // from every other one.
            if (value == e_pjsip_status_code.PJSIP_SC_RINGING())                        return pjsip_status_code.PJSIP_SC_RINGING;
            if (value == e_pjsip_status_code.PJSIP_SC_CALL_BEING_FORWARDED())           return pjsip_status_code.PJSIP_SC_CALL_BEING_FORWARDED;
            if (value == e_pjsip_status_code.PJSIP_SC_QUEUED())                         return pjsip_status_code.PJSIP_SC_QUEUED;
            if (value == e_pjsip_status_code.PJSIP_SC_PROGRESS())                       return pjsip_status_code.PJSIP_SC_PROGRESS;
            if (value == e_pjsip_status_code.PJSIP_SC_OK())                             return pjsip_status_code.PJSIP_SC_OK;
            if (value == e_pjsip_status_code.PJSIP_SC_MULTIPLE_CHOICES())               return pjsip_status_code.PJSIP_SC_MULTIPLE_CHOICES;
            if (value == e_pjsip_status_code.PJSIP_SC_MOVED_PERMANENTLY())              return pjsip_status_code.PJSIP_SC_MOVED_PERMANENTLY;
            if (value == e_pjsip_status_code.PJSIP_SC_MOVED_TEMPORARILY())              return pjsip_status_code.PJSIP_SC_MOVED_TEMPORARILY;
            if (value == e_pjsip_status_code.PJSIP_SC_USE_PROXY())                      return pjsip_status_code.PJSIP_SC_USE_PROXY;
            if (value == e_pjsip_status_code.PJSIP_SC_ALTERNATIVE_SERVICE())            return pjsip_status_code.PJSIP_SC_ALTERNATIVE_SERVICE;
            // The client-error range starts here. Each line pairs an accessor with the enum member
            // of the identical name, so renaming either side affects only that one line.
            if (value == e_pjsip_status_code.PJSIP_SC_BAD_REQUEST())                    return pjsip_status_code.PJSIP_SC_BAD_REQUEST;
            if (value == e_pjsip_status_code.PJSIP_SC_UNAUTHORIZED())                   return pjsip_status_code.PJSIP_SC_UNAUTHORIZED;
            if (value == e_pjsip_status_code.PJSIP_SC_PAYMENT_REQUIRED())               return pjsip_status_code.PJSIP_SC_PAYMENT_REQUIRED;
            if (value == e_pjsip_status_code.PJSIP_SC_FORBIDDEN())                      return pjsip_status_code.PJSIP_SC_FORBIDDEN;
            if (value == e_pjsip_status_code.PJSIP_SC_NOT_FOUND())                      return pjsip_status_code.PJSIP_SC_NOT_FOUND;
            if (value == e_pjsip_status_code.PJSIP_SC_METHOD_NOT_ALLOWED())             return pjsip_status_code.PJSIP_SC_METHOD_NOT_ALLOWED;
            if (value == e_pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE())                 return pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE;
            if (value == e_pjsip_status_code.PJSIP_SC_PROXY_AUTHENTICATION_REQUIRED())  return pjsip_status_code.PJSIP_SC_PROXY_AUTHENTICATION_REQUIRED;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_TIMEOUT())                return pjsip_status_code.PJSIP_SC_REQUEST_TIMEOUT;
            if (value == e_pjsip_status_code.PJSIP_SC_GONE())                           return pjsip_status_code.PJSIP_SC_GONE;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_ENTITY_TOO_LARGE())       return pjsip_status_code.PJSIP_SC_REQUEST_ENTITY_TOO_LARGE;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_URI_TOO_LONG())           return pjsip_status_code.PJSIP_SC_REQUEST_URI_TOO_LONG;
            if (value == e_pjsip_status_code.PJSIP_SC_UNSUPPORTED_MEDIA_TYPE())         return pjsip_status_code.PJSIP_SC_UNSUPPORTED_MEDIA_TYPE;
            if (value == e_pjsip_status_code.PJSIP_SC_UNSUPPORTED_URI_SCHEME())         return pjsip_status_code.PJSIP_SC_UNSUPPORTED_URI_SCHEME;
            if (value == e_pjsip_status_code.PJSIP_SC_BAD_EXTENSION())                  return pjsip_status_code.PJSIP_SC_BAD_EXTENSION;
            if (value == e_pjsip_status_code.PJSIP_SC_EXTENSION_REQUIRED())             return pjsip_status_code.PJSIP_SC_EXTENSION_REQUIRED;
            if (value == e_pjsip_status_code.PJSIP_SC_SESSION_TIMER_TOO_SMALL())        return pjsip_status_code.PJSIP_SC_SESSION_TIMER_TOO_SMALL;
            if (value == e_pjsip_status_code.PJSIP_SC_INTERVAL_TOO_BRIEF())             return pjsip_status_code.PJSIP_SC_INTERVAL_TOO_BRIEF;
            if (value == e_pjsip_status_code.PJSIP_SC_TEMPORARILY_UNAVAILABLE())        return pjsip_status_code.PJSIP_SC_TEMPORARILY_UNAVAILABLE;
            if (value == e_pjsip_status_code.PJSIP_SC_CALL_TSX_DOES_NOT_EXIST())        return pjsip_status_code.PJSIP_SC_CALL_TSX_DOES_NOT_EXIST;
            if (value == e_pjsip_status_code.PJSIP_SC_LOOP_DETECTED())                  return pjsip_status_code.PJSIP_SC_LOOP_DETECTED;
            if (value == e_pjsip_status_code.PJSIP_SC_TOO_MANY_HOPS())                  return pjsip_status_code.PJSIP_SC_TOO_MANY_HOPS;
            if (value == e_pjsip_status_code.PJSIP_SC_ADDRESS_INCOMPLETE())             return pjsip_status_code.PJSIP_SC_ADDRESS_INCOMPLETE;
            // Both the accessor and the enum member use the PJSIP_AC_ prefix here, unlike their
            // neighbours, so the two spellings must stay matched when this line is edited.
            if (value == e_pjsip_status_code.PJSIP_AC_AMBIGUOUS())                      return pjsip_status_code.PJSIP_AC_AMBIGUOUS;
            if (value == e_pjsip_status_code.PJSIP_SC_BUSY_HERE())                      return pjsip_status_code.PJSIP_SC_BUSY_HERE;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_TERMINATED())             return pjsip_status_code.PJSIP_SC_REQUEST_TERMINATED;
            if (value == e_pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE_HERE())            return pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE_HERE;
            if (value == e_pjsip_status_code.PJSIP_SC_BAD_EVENT())                      return pjsip_status_code.PJSIP_SC_BAD_EVENT;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_UPDATED())                return pjsip_status_code.PJSIP_SC_REQUEST_UPDATED;
            if (value == e_pjsip_status_code.PJSIP_SC_REQUEST_PENDING())                return pjsip_status_code.PJSIP_SC_REQUEST_PENDING;
            if (value == e_pjsip_status_code.PJSIP_SC_UNDECIPHERABLE())                 return pjsip_status_code.PJSIP_SC_UNDECIPHERABLE;
            // The server-error range starts here. PJSIP_SC_NOT_IMPLEMENTED in this range is also
            // the value the method returns when nothing matches.
            if (value == e_pjsip_status_code.PJSIP_SC_INTERNAL_SERVER_ERROR())          return pjsip_status_code.PJSIP_SC_INTERNAL_SERVER_ERROR;
            if (value == e_pjsip_status_code.PJSIP_SC_NOT_IMPLEMENTED())                return pjsip_status_code.PJSIP_SC_NOT_IMPLEMENTED;
            if (value == e_pjsip_status_code.PJSIP_SC_BAD_GATEWAY())                    return pjsip_status_code.PJSIP_SC_BAD_GATEWAY;
            if (value == e_pjsip_status_code.PJSIP_SC_SERVICE_UNAVAILABLE())            return pjsip_status_code.PJSIP_SC_SERVICE_UNAVAILABLE;
            if (value == e_pjsip_status_code.PJSIP_SC_SERVER_TIMEOUT())                 return pjsip_status_code.PJSIP_SC_SERVER_TIMEOUT;
            if (value == e_pjsip_status_code.PJSIP_SC_VERSION_NOT_SUPPORTED())          return pjsip_status_code.PJSIP_SC_VERSION_NOT_SUPPORTED;
            if (value == e_pjsip_status_code.PJSIP_SC_MESSAGE_TOO_LARGE())              return pjsip_status_code.PJSIP_SC_MESSAGE_TOO_LARGE;
            if (value == e_pjsip_status_code.PJSIP_SC_PRECONDITION_FAILURE())           return pjsip_status_code.PJSIP_SC_PRECONDITION_FAILURE;
            // The global-failure range starts here and is the last block of one-to-one mappings
            // before the folded transaction codes.
            if (value == e_pjsip_status_code.PJSIP_SC_BUSY_EVERYWHERE())                return pjsip_status_code.PJSIP_SC_BUSY_EVERYWHERE;
            if (value == e_pjsip_status_code.PJSIP_SC_DECLINE())                        return pjsip_status_code.PJSIP_SC_DECLINE;
            if (value == e_pjsip_status_code.PJSIP_SC_DOES_NOT_EXIST_ANYWHERE())        return pjsip_status_code.PJSIP_SC_DOES_NOT_EXIST_ANYWHERE;
            if (value == e_pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE_ANYWHERE())        return pjsip_status_code.PJSIP_SC_NOT_ACCEPTABLE_ANYWHERE;
            // A transaction timeout is not mapped to a member of its own name here. For example,
            // an input equal to PJSIP_SC_TSX_TIMEOUT() passes every earlier line and returns
            // PJSIP_SC_REQUEST_TIMEOUT, which looks the same as a real request-timeout response.
            if (value == e_pjsip_status_code.PJSIP_SC_TSX_TIMEOUT())                    return pjsip_status_code.PJSIP_SC_REQUEST_TIMEOUT;
            // A transport error during the transaction is reported as
            // PJSIP_SC_SERVICE_UNAVAILABLE, so callers handle it like a server that could not take
            // the request.
            if (value == e_pjsip_status_code.PJSIP_SC_TSX_TRANSPORT_ERROR())            return pjsip_status_code.PJSIP_SC_SERVICE_UNAVAILABLE;
            
            // This is the fallback for any value no line above matched, such as a code the enum
            // does not list. Callers cannot tell it apart from a genuine not-implemented response.
            return pjsip_status_code.PJSIP_SC_NOT_IMPLEMENTED;
    }
}

}
