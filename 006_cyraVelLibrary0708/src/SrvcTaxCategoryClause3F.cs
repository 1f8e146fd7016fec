using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
    /// <summary>
    /// ExtractOtherData builds one of these per P_Fix_Cd to collect that category's 3O, F1 and F2
    /// rows.
    /// </summary>
    public class SrvcTaxCategoryClause3F
    {
        public SrvcTaxRetOthrColl List3Othr = new SrvcTaxRetOthrColl();
        public SrvcTaxRetOthrColl List3F1 = new SrvcTaxRetOthrColl();
        public SrvcTaxRetOthrColl List3F2 = new SrvcTaxRetOthrColl();
    }
}
