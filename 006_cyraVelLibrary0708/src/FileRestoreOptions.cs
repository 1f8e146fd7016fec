using System;

namespace cyraVel.Library0708
{
    [Serializable]
    public class FileRestoreOptions
    {
        public byte[] Data = new byte[0];
        public bool Overwrite = true;
        /// <summary>
        /// The default -1 matches the Cust_Id of a SrvcTax_Mst that has not been numbered yet.
        /// </summary>
        public long CustId = -1;        
        public string CustCd = string.Empty;
    }


}
