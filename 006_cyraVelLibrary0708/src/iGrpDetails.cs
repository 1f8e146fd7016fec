/*
 * Group fields for a customer; only Cust_Id is read-only.
 */
namespace cyraVel.Library0708
{
    public interface iGrpDetails
    {
        long Cust_Id { get; }
        long Grp_Id { get; set; }
        string Grp_Code { get; set; }
        string Grp_Name { get; set; }
    }
}
