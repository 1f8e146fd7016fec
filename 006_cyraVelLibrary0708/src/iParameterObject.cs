namespace cyraVel.Library0708
{
    /// <summary>
    /// Running totals for one fixed code: P_Ctr goes up with each use and P_Amount adds up the
    /// values.
    /// </summary>
    public interface iParameterObject
    {
        /// <summary>
        /// The paramter fix cd
        /// </summary>
        string P_Fix_Cd { get; set;}
        /// <summary>
        /// The sections to be mapped onto 
        /// </summary>
        string P_Sections { get; set;}
        /// <summary>
        /// The number of times it has been invoked
        /// </summary>
        int P_Ctr { get; set;}
        /// <summary>
        /// The amount accumulate till now
        /// </summary>
        double P_Amount { get; set;}
    }
}
