/*
 * Defines the application's exceptions, all derived from CyraVelBaseException. The serializable
 * types that hold extra state write it in GetObjectData and read it back in a protected
 * constructor under the same key. VersionMismatchException carries two version strings, and
 * ServerStatusException carries a ServerState value.
 */
using System;
using System.Runtime.Serialization;

namespace cyraVel.Common0708
{
	[Serializable]
	public class CyraVelBaseException : ApplicationException
	{
		public CyraVelBaseException() : base()
		{
		}
		public CyraVelBaseException(string pMessage) : base(pMessage)
		{
		}
		public CyraVelBaseException(string pMessage, System.Exception pInner) : base(pMessage,pInner)
		{
		}
		/// <summary>
		/// The formatter calls this to rebuild the exception. Derived types chain to it so base
		/// fields such as the message come back.
		/// </summary>
		protected CyraVelBaseException(SerializationInfo pInfo, StreamingContext pCtx) : base(pInfo, pCtx)
		{
		}
	}
	
	[Serializable]
    public class VersionMismatchException : CyraVelBaseException
	{
		private string mServerVersion;
		private string mClientVersion;
		private const string KeyServerVersion = "KeyServerVersion";
		private const string KeyClientVersion = "KeyClientVersion";

        public VersionMismatchException(string pClientVersion)
        {
			// The server version is read from UtilsGeneral.AssemblyVersion in the process that
			// builds the exception; the caller supplies only the client version.
			mServerVersion = UtilsGeneral.AssemblyVersion;
			mClientVersion = pClientVersion;
        }
        protected VersionMismatchException(SerializationInfo pInfo, StreamingContext pCtx) : base(pInfo,pCtx)
		{
			// The keys must match those written in GetObjectData; with a renamed key, GetString
			// throws during deserialization.
			mClientVersion = pInfo.GetString(KeyClientVersion);
			mServerVersion = pInfo.GetString(KeyServerVersion);
		}	
		public override void GetObjectData(SerializationInfo pInfo, StreamingContext pCtx)
		{
			// Calling the base first keeps the message, stack trace and inner exception in the
			// stream alongside the two versions.
			base.GetObjectData(pInfo,pCtx);
			pInfo.AddValue(KeyServerVersion,mServerVersion);
			pInfo.AddValue(KeyClientVersion,mClientVersion);
		}
		public override string Message
		{
			get
			{
				// Rebuilt on every read as three lines: the mismatch text, then the server
				// version, then the client version.
				return Messages.Err_Exc_VersionMismatch + '\n' +
					Messages.Gen_Server + ": " + mServerVersion + '\n' +
					Messages.Gen_Client + ": " + mClientVersion;
			}
		}
		public string ServerVersion
		{
			get { return mServerVersion ; }
		}
		public string ClientVersion
		{
			get { return mClientVersion ; }
		}
   }

	[Serializable]
	public class ServerStatusException : CyraVelBaseException
	{
		private ServerState mServerState;
		
		private const string KeyServerStatus = "ServerStatus";

        public ServerStatusException(ServerState pServerState)
        {
			mServerState = pServerState;
        }
        protected ServerStatusException(SerializationInfo pInfo, StreamingContext pCtx) : base(pInfo,pCtx)
		{
			// GetValue with the enum type restores the value that AddValue stored in
			// GetObjectData.
			mServerState = (ServerState)(pInfo.GetValue(KeyServerStatus,typeof(ServerState)));
		}	
		public override void GetObjectData(SerializationInfo pInfo, StreamingContext pCtx)
		{
			base.GetObjectData(pInfo,pCtx);
			pInfo.AddValue(KeyServerStatus,mServerState);
		}
		public ServerState ServerStatus
		{
			get {return mServerState;}
		}
	}
	[Serializable]
	public class AuthenticationException : CyraVelBaseException
	{
		public AuthenticationException() : base(Messages.Err_Exc_Authentication)
        {}
        protected AuthenticationException(SerializationInfo pInfo, StreamingContext pCtx) : base(pInfo,pCtx)
		{}
	}
    [Serializable]
    public class ClientCountExceededException : CyraVelBaseException
    {
        public ClientCountExceededException() : base(Messages.Err_Exc_Authentication)
        { }
        protected ClientCountExceededException(SerializationInfo pInfo, StreamingContext pCtx)
            : base(pInfo, pCtx)
        { }
    }
    public class ReportingException : CyraVelBaseException
    {
        public ReportingException(string pMsg, Exception pInner)
            : base(pMsg, pInner)
        {}
    }
    public class DataEntryValidationException : CyraVelBaseException
    {
        public DataEntryValidationException(string pMessage)
            : base(pMessage)
        {}
    }
    public class ServerConnectionFailureException : CyraVelBaseException
    {
        /// <summary>
        /// The caller's exception becomes InnerException, under a fixed message.
        /// </summary>
        public ServerConnectionFailureException(System.Exception exc)
            : base("Could not connect to the Server !!",exc)
        {}
    }

}
