using System;
using System.Linq;

namespace RennoZa.App.Enums
{
    /// <summary>
    /// Members take implicit values from 0, so PJMEDIA_TYPE_NONE is 0 and PJMEDIA_TYPE_UNKNOWN is
    /// 4. Inserting a member shifts every later value, which matters wherever these values are
    /// stored or passed as integers.
    /// </summary>
    public enum pjmedia_type
    {
        PJMEDIA_TYPE_NONE,
        PJMEDIA_TYPE_AUDIO,
        PJMEDIA_TYPE_VIDEO,
        PJMEDIA_TYPE_APPLICATION,
        PJMEDIA_TYPE_UNKNOWN
    };


    /// <summary>
    /// Values are set explicitly from 0 to 8, so reordering the members leaves their numbers
    /// unchanged. PJMEDIA_DIR_NONE is 0, which is what a default-initialised field holds.
    /// </summary>
    public enum pjmedia_dir
    {
        PJMEDIA_DIR_NONE = 0,
        PJMEDIA_DIR_ENCODING = 1,
        PJMEDIA_DIR_CAPTURE = 2,
        PJMEDIA_DIR_DECODING = 3,
        PJMEDIA_DIR_PLAYBACK = 4,
        PJMEDIA_DIR_RENDER = 5,
        PJMEDIA_DIR_ENCODING_DECODING = 6,
        PJMEDIA_DIR_CAPTURE_PLAYBACK = 7,
        PJMEDIA_DIR_CAPTURE_RENDER = 8
    };

    /// <summary>
    /// Members run from 0 to 6 in the order a call passes through them, so DISCONNECTED (6) is the
    /// highest. Any ordering comparison on these values relies on that order being kept.
    /// </summary>
    public enum pjsip_inv_state
    {
        PJSIP_INV_STATE_NULL,	   /**< Before INVITE is sent or received  */
        PJSIP_INV_STATE_CALLING,   /**< After INVITE is sent		    */
        PJSIP_INV_STATE_INCOMING,  /**< After INVITE is received.	    */
        PJSIP_INV_STATE_EARLY,	   /**< After response with To tag.	    */
        PJSIP_INV_STATE_CONNECTING,/**< After 2xx is sent/received.	    */
        PJSIP_INV_STATE_CONFIRMED, /**< After ACK is sent/received.	    */
        PJSIP_INV_STATE_DISCONNECTED,/**< Session is terminated.	    */
    }

    /// <summary>
    /// Values here are consecutive positions, not the three-digit response codes the comments name:
    /// PJSIP_SC_OK is 5 and PJSIP_SC_BAD_REQUEST is 12. PJSIP_SC_TSX_TIMEOUT shares 20 with
    /// PJSIP_SC_REQUEST_TIMEOUT, and PJSIP_SC_TSX_TRANSPORT_ERROR shares 46 with
    /// PJSIP_SC_SERVICE_UNAVAILABLE. A switch therefore cannot have separate cases for either pair,
    /// and ToString may return either name.
    /// </summary>
    public enum pjsip_status_code
    {
        /// <summary>
        /// Provisional responses occupy 0 to 4 and successes 5 to 6. Redirections run 7 to 11,
        /// client failures 12 to 42, server failures 43 to 50 and global failures 51 to 54.
        /// </summary>
        PJSIP_SC_TRYING = 0,
        PJSIP_SC_RINGING = 1,
        PJSIP_SC_CALL_BEING_FORWARDED = 2,
        PJSIP_SC_QUEUED = 3,
        PJSIP_SC_PROGRESS = 4,

        /** Successful. */
        PJSIP_SC_OK = 5,

        /** Accepted. */
        PJSIP_SC_ACCEPTED = 6,

        /**
         * Multiple Choices.
         * The address in the request resolved to several choices, each with
         * its own specific location, and the user (or UA) can select a
         * preferred communication end point and redirect its request to
         * that location.
         */
        PJSIP_SC_MULTIPLE_CHOICES = 7,

        /** Moved Permanently. */
        PJSIP_SC_MOVED_PERMANENTLY = 8,

        /** Moved Temporarily. */
        PJSIP_SC_MOVED_TEMPORARILY = 9,

        /** Use Proxy. */
        PJSIP_SC_USE_PROXY = 10,

        /**
         * Alternative Service. The call was not successful, but alternative
         * services are possible.
         */
        PJSIP_SC_ALTERNATIVE_SERVICE = 11,

        /**
         * Bad Request. The request could not be understood due to malformed
         * syntax.
         */
        PJSIP_SC_BAD_REQUEST = 12,

        /**
         * Unauthorized. The request requires user authentication. This response
         * is issued by UASs and registrars, while 407 is to be used for
         * proxies.
         */
        PJSIP_SC_UNAUTHORIZED = 13,

        /**
         * Payment Required (reserved for future use)
         */
        PJSIP_SC_PAYMENT_REQUIRED = 14,

        /**
         * Forbidden. The server understood the request, but is refusing to
         * fulfill it.
         */
        PJSIP_SC_FORBIDDEN = 15,

        /**
         * Not Found. The server has definitive information that the user does
         * not exist at the domain specified in the Request-URI.
         */
        PJSIP_SC_NOT_FOUND = 16,

        /**
         * Method Not Allowed. The method specified in the Request-Line is
         * understood, but not allowed for the address identified by the
         * Request-URI.
         */
        PJSIP_SC_METHOD_NOT_ALLOWED = 17,

        /**
         * Not Acceptable. The resource identified by the request is only
         * capable of generating response entities which have content
         * characteristics not acceptable according to the accept headers
         * sent in the request.
         */
        PJSIP_SC_NOT_ACCEPTABLE = 18,

        /**
         * Proxy Authentication Required. This code is similar to 401
         * (Unauthorized), but indicates that the client MUST first
         * authenticate itself with the proxy.
         */
        PJSIP_SC_PROXY_AUTHENTICATION_REQUIRED = 19,

        /**
         * Request Timeout. The server could not produce a response within a
         * suitable amount of time, for example, if it could not determine
         * the location of the user in time.
         */
        PJSIP_SC_REQUEST_TIMEOUT = 20,

        /**
         * Gone. The user existed once, but is not available here any more.
         */
        PJSIP_SC_GONE = 21,

        /**
         * Request Entity Too Large.
         */
        PJSIP_SC_REQUEST_ENTITY_TOO_LARGE = 22,

        /**
         * Request-URI Too Long.
         */
        PJSIP_SC_REQUEST_URI_TOO_LONG = 23,

        /**
         * Unsupported Media Type. The server is refusing to service the request
         * because the message body of the request is in a format not
         * supported by the server for the requested method.
         */
        PJSIP_SC_UNSUPPORTED_MEDIA_TYPE = 24,

        /**
         * Unsupported URI Scheme.
         */
        PJSIP_SC_UNSUPPORTED_URI_SCHEME = 25,

        /**
         * Bad Extension.
         */
        PJSIP_SC_BAD_EXTENSION = 26,

        /**
         * Extension Required.
         */
        PJSIP_SC_EXTENSION_REQUIRED = 27,

        /**
         * Session Timer Too Small.
         */
        PJSIP_SC_SESSION_TIMER_TOO_SMALL = 28,

        /**
         * Interval Too Brief.
         */
        PJSIP_SC_INTERVAL_TOO_BRIEF = 29,

        /**
        * Temporarily Unavailable. The callee's end system was contacted
        * successfully but the callee is currently unavailable (for
        * example, is not logged in, logged in but in a state that
        * precludes communication with the callee, or has activated
        * the "Do Not Disturb" feature).
        */
        PJSIP_SC_TEMPORARILY_UNAVAILABLE = 30,

        /**
         * Call/Transaction Does Not Exist.
         */
        PJSIP_SC_CALL_TSX_DOES_NOT_EXIST = 31,

        /**
         * Loop Detected.
         */
        PJSIP_SC_LOOP_DETECTED = 32,

        /**
         * Too many hops.
         */
        PJSIP_SC_TOO_MANY_HOPS = 33,

        /**
         * Address Incomplete.
         */
        PJSIP_SC_ADDRESS_INCOMPLETE = 34,

        /**
         * Ambiguous.
         */
        PJSIP_AC_AMBIGUOUS = 35,

        /**
         * Busy Here. The callee's end system was contacted successfully but the
         * callee is currently not willing or able to take additional
         * calls at this end system.
         */
        PJSIP_SC_BUSY_HERE = 36,

        /**
         * Request Terminated.
         */
        PJSIP_SC_REQUEST_TERMINATED = 37,

        /**
         * Not Acceptable Here.
         */
        PJSIP_SC_NOT_ACCEPTABLE_HERE = 38,

        /**
         * Bad Event.
         */
        PJSIP_SC_BAD_EVENT = 39,

        /**
         * Request Updated.
         */
        PJSIP_SC_REQUEST_UPDATED = 40,

        /**
         * Request Pending.
         */
        PJSIP_SC_REQUEST_PENDING = 41,

        /**
         * Undecipherable.
         */
        PJSIP_SC_UNDECIPHERABLE = 42,

        /**
         * Transaction timeout.
         */
        PJSIP_SC_TSX_TIMEOUT = PJSIP_SC_REQUEST_TIMEOUT,

        /* Server Failure 5xx */
        /**
         * Internal Server Error. The server encountered an unexpected
         * condition that prevented it from fulfilling the request.
         */
        PJSIP_SC_INTERNAL_SERVER_ERROR = 43,

        /**
         * Not Implemented. The server does not support the functionality
         * required to fulfill the request.
         */
        PJSIP_SC_NOT_IMPLEMENTED = 44,

        /**
         * Bad Gateway.
         */
        PJSIP_SC_BAD_GATEWAY = 45,

        /**
         * Service Unavailable. The server is currently unable to handle the
         * request due to a temporary overloading or maintenance of the server.
         */
        PJSIP_SC_SERVICE_UNAVAILABLE = 46,

        /**
         * Server Time-out. The server did not receive a timely response from an
         * external server it accessed in attempting to process the request.
         */
        PJSIP_SC_SERVER_TIMEOUT = 47,

        /**
         * Version Not Supported.
         */
        PJSIP_SC_VERSION_NOT_SUPPORTED = 48,

        /**
         * Message Too Large.
         */
        PJSIP_SC_MESSAGE_TOO_LARGE = 49,

        /**
         * Precondition Failed.
         */
        PJSIP_SC_PRECONDITION_FAILURE = 50,

        /**
         * Transport error.
         */
        PJSIP_SC_TSX_TRANSPORT_ERROR = PJSIP_SC_SERVICE_UNAVAILABLE,

        /* Global Failures 6xx */
        /**
         * Busy Everywhere. The callee's end system was contacted successfully
         * but the callee is busy and does not wish to take the call at this
         * time.
         */
        PJSIP_SC_BUSY_EVERYWHERE = 51,

        /**
         * Decline. The callee's machine was successfully contacted but the user
         * explicitly does not wish to or cannot participate.
         */
        PJSIP_SC_DECLINE = 52,

        /**
         * Does Not Exist Anywhere. The server has authoritative information
         * that the user indicated in the Request-URI does not exist anywhere.
         */
        PJSIP_SC_DOES_NOT_EXIST_ANYWHERE = 53,

        /**
         * Not Acceptable. The user's agent was contacted successfully but some
         * aspects of the session description such as the requested media,
         * bandwidth, or addressing style were not acceptable.
         */
        PJSIP_SC_NOT_ACCEPTABLE_ANYWHERE = 54,
    }

    /**
 * This enumeration describes the call's media state.
 */
    public enum pjsua_call_media_status
    {

        /// <summary>
        /// NONE is 0, so a default value reads as no media. Local and remote hold are distinct
        /// values, so the side that placed the hold is kept.
        /// </summary>
        PJSUA_CALL_MEDIA_NONE,	  /**< No media or media is inactive	    */
        PJSUA_CALL_MEDIA_ACTIVE,	  /**< Media is active		    */
        PJSUA_CALL_MEDIA_LOCAL_HOLD,  /**< Media put on-hold by local	    */
        PJSUA_CALL_MEDIA_REMOTE_HOLD, /**< Media put on-hold by remote	    */
        PJSUA_CALL_MEDIA_ERROR	  /**< Media has reported error	    */
    };
}
