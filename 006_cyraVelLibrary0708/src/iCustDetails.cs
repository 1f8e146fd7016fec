namespace cyraVel.Library0708
{
    /// <summary>
    /// Some information about a customer ie. customer Code and Customer Name
    /// </summary>
    public interface iCustDetails : iCustId
    {
        /// <summary>
        /// Customer Code
        /// </summary>
        string Cust_Cd { get; set;}
        /// <summary>
        /// Customer Name
        /// </summary>
        string Cust_Nm { get; set;}
    }
}
