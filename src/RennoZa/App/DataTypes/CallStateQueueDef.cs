using System;
using RennoZa.App.Enums;
using SipEngine;


namespace RennoZa.App.DataTypes
{
	public class CallStateQueueDef
	{
		public CallStateQueueReq reqType;
		private AppCallInfo newData;
		private ConnectVideoData newVbData;
		private DisconnectVideoData newVdData;
		private IntPtr newVidPtr;

		private CallStateQueueDef()
		{ }

		public CallStateQueueDef(CallStateQueueReq newType)
		{
			this.reqType = newType;
			this.newData = null;
			this.newVbData = null;
			this.newVdData = null;
			this.newVidPtr = IntPtr.Zero;
		}

		public CallStateQueueDef(CallStateQueueReq newType, AppCallInfo newData)
		{
			this.reqType = newType;
			this.newData = newData;
			this.newVbData = null;
			this.newVdData = null;
			this.newVidPtr = IntPtr.Zero;
		}

		public CallStateQueueDef(CallStateQueueReq newType, ConnectVideoData newData)
		{
			this.reqType = newType;
			this.newData = null;
			this.newVbData = newData;
			this.newVdData = null;
			this.newVidPtr = IntPtr.Zero;
		}

        public CallStateQueueDef(CallStateQueueReq newType, DisconnectVideoData newData)
        {
			this.reqType = newType;
			this.newData = null;
			this.newVbData = null;
			this.newVdData = newData;
			this.newVidPtr = IntPtr.Zero;
		}

		public CallStateQueueDef(CallStateQueueReq newType, IntPtr newData)
		{
			this.reqType = newType;
			this.newData = null;
			this.newVbData = null;
			this.newVdData = null;
			this.newVidPtr = newData;
		}

		public CallStateQueueReq ReqType
		{
			get { return this.reqType; }
		}

		public AppCallInfo CallData
		{
			get { return this.newData; }
		}

		public ConnectVideoData ConVidData
		{
			get { return this.newVbData; }
		}

        public DisconnectVideoData DisVidData
        {
            get { return this.newVdData; }
        }

		public IntPtr VidPtr
		{
			get { return this.newVidPtr; }
		}
	}
}
