/*
 * Defines three serializable exceptions derived from CyraVelBaseException, for a remote-server
 * failure, a module locked by another session and an invalid user session. Each one passes its
 * message to the base, along with the inner exception where one is given. Each also keeps a
 * protected SerializationInfo constructor so instances can be serialized and rebuilt.
 */
using System;

namespace cyraVel.Common0708
{
    //Raised when the remote server fails.
    [Serializable]
    public class RemoteServerException : CyraVelBaseException
    {
        //Constructor
        public RemoteServerException(System.Exception pInner)
            : this(Messages.Err_Exc_RemoteServer, pInner)
        {
        }
        
        /// <summary>
        /// The one-argument constructor chains here with the Messages.Err_Exc_RemoteServer text.
        /// Call this overload directly to keep the inner exception but supply different text.
        /// </summary>
        public RemoteServerException(string pMsg, System.Exception pInner) : base(pMsg, pInner) { }

        //Deserialization Constructor.
        protected RemoteServerException(System.Runtime.Serialization.SerializationInfo pInfo,System.Runtime.Serialization.StreamingContext pCtx) : base(pInfo, pCtx) { }
    }

     //Raised when module is locked by another user.
     [Serializable]
    public class ModuleLockedException : CyraVelBaseException
    {
         /// <summary>
         /// The message is fixed, and there is no overload that takes custom text or an inner
         /// exception.
         /// </summary>
         public ModuleLockedException() : base("MODULE IS LOCKED BY ANOTHER SESSION") { }
        //Deserialization Constructor.
         protected ModuleLockedException(System.Runtime.Serialization.SerializationInfo pInfo,System.Runtime.Serialization.StreamingContext pCtx) : base(pInfo, pCtx) { }
    }

     //Raised when Session is invalid.
     [Serializable]
     public class InvalidSessionException : CyraVelBaseException
    {
         /// <summary>
         /// As with ModuleLockedException, the text is fixed and no inner exception can be
         /// attached.
         /// </summary>
         public InvalidSessionException() : base("This user session is invalid") { }
        //Deserialization Constructor.
         protected InvalidSessionException(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pCtx) : base(pInfo, pCtx) { }
    }

}
