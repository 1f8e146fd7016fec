using System;

namespace abstraction.tattva
{
    /// <summary>
    /// Identifies the property to be set with the initial value (value
    /// set when an object for the data is created)
    /// </summary>
    [Serializable, AttributeUsage( AttributeTargets.Property) ]
    public class InitialDataAttribute : TattvaAttribute
    {
	public InitialDataAttribute()
	{
	    
	}

	/// <summary>
	/// Cached so lookups by attribute type avoid repeated typeof calls.
	/// </summary>
	private static readonly Type sType = typeof(InitialDataAttribute);
	public static Type Type
	{
	    get
	    {
		return InitialDataAttribute.sType;
	    }
	}
    }
}
