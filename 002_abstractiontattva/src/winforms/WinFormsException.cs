using System;
using System.Resources;
using System.Runtime.Serialization;
namespace abstraction.tattva.winforms
{
    /// <summary>
    /// The error code is not written by the deserialization constructor, so it reads back as
    /// Unknown after a round trip.
    /// </summary>
    [Serializable]
    public class WinFormsException : TattvaException
    {
	public WinFormsException( WinFormsError pError ) : base()
	{
	    mError = pError;
	}
	/// <summary>
	/// Deserialization constructor required by <see cref="ISerializable"/>
	/// </summary>
	/// <param name="pInfo"></param>
	/// <param name="pCtx"></param>
	protected WinFormsException( SerializationInfo pInfo, StreamingContext pCtx) : base( pInfo, pCtx)
	{
	    
	}

	private WinFormsError mError = WinFormsError.Unknown;
    }
}
