namespace cyraVel.Library0708
{
    public interface iCustId
    {
        /// <summary>
        /// Customers Internal Id
        /// </summary>
        long Cust_Id { get;}
    }
}
