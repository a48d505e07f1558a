using SipEngine;
namespace RennoZa.App.Enums
{
	public class pjsua_call_media_status_translator
	{
		public static pjsua_call_media_status translate(int value)
		{
			if (value == e_pjsua_call_media_status.PJSUA_CALL_MEDIA_ACTIVE())
				return pjsua_call_media_status.PJSUA_CALL_MEDIA_ACTIVE;
			else if (value == e_pjsua_call_media_status.PJSUA_CALL_MEDIA_LOCAL_HOLD())
				return pjsua_call_media_status.PJSUA_CALL_MEDIA_LOCAL_HOLD;
			else if (value == e_pjsua_call_media_status.PJSUA_CALL_MEDIA_REMOTE_HOLD())
				return pjsua_call_media_status.PJSUA_CALL_MEDIA_REMOTE_HOLD;
			else if (value == e_pjsua_call_media_status.PJSUA_CALL_MEDIA_NONE())
				return pjsua_call_media_status.PJSUA_CALL_MEDIA_NONE;

			return pjsua_call_media_status.PJSUA_CALL_MEDIA_ERROR;

		}
	}

	public class pjsip_inv_state_translator
	{

		public static pjsip_inv_state translate(int value)
		{
			if (value == e_pjsip_inv_state.PJSIP_INV_STATE_CALLING())
				return pjsip_inv_state.PJSIP_INV_STATE_CALLING;
			else if (value == e_pjsip_inv_state.PJSIP_INV_STATE_INCOMING())
				return pjsip_inv_state.PJSIP_INV_STATE_INCOMING;
			else if (value == e_pjsip_inv_state.PJSIP_INV_STATE_EARLY())
				return pjsip_inv_state.PJSIP_INV_STATE_EARLY;
			else if (value == e_pjsip_inv_state.PJSIP_INV_STATE_CONNECTING())
				return pjsip_inv_state.PJSIP_INV_STATE_CONNECTING;
			else if (value == e_pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED())
				return pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED;
			else if (value == e_pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED())
				return pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED;


			return pjsip_inv_state.PJSIP_INV_STATE_NULL;

		}
	}
}
