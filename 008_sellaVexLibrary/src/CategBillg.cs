/*
 * Short string codes naming billing categories. Each one fits within the seven-character width
 * declared for Bill_Othr.Categ.
 */
using cyraVel.Common0708;

namespace sellaVex.Library
{
    public static class CategBillg
    {
        public const string iTax            = "IT";
        public const string gTax            = "GT";
        public const string sTax            = "ST";
        public const string srvcTax         = "SRVTX";
        public const string Tds             = "TDS";
        public const string Other           = "OTH";
        public const string wTax            = "WT";
    }
}
