/*
 * Checks the parameter catalogue, the slab tables and the amount-to-words helpers by asserting
 * fixed values read through their shared instances.
 */
using System;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P006
{
    public class ParamTests
    {
        [Fact]
        public void CatalogueFindsParametersByPrefixLengthAndFixCode()
        {
            // The prefix and length form is expected to give only the three six-character codes,
            // while the prefix alone gives nine entries.
            Assert.Equal(new[] { "03PI01", "03PI02", "03PI03" }, Array.ConvertAll(MasterParams.Instance["03PI", 6], p => p.P_Code));
            Assert.Equal(9, MasterParams.Instance["03PI"].Length);
            Assert.Equal("03PI01", MasterParams.Instance.GetByPFixCd("03PI_44AD_GR").P_Code);
            // An unknown fix code is expected to give null rather than throw.
            Assert.Null(MasterParams.Instance.GetByPFixCd("nothing"));
            Assert.Equal("S O P (Anx)", MasterParams.Instance.GetByPFixCd("FnlOrg_HPS").P_Items);
        }

        [Fact]
        public void SlabsGiveRatesAndNscInterestByPurchaseDate()
        {
            Assert.Equal(8.0, ParamSlabMaster.Instance.GetSlabTable("03PI_44")["03PI_44ADPc"].DblValue);
            Assert.Equal(3500, ParamSlabMaster.Instance.GetSlabTable("03PI_44")["03PI_44AEHvy"].IntValue);
            ParamSlabNsc lNsc = new ParamSlabNsc();
            Anx_Ifos_Mn lCert = new Anx_Ifos_Mn();
            lCert.Os_Nsc_Amt = 1000;
            lCert.Os_Date = new DateTime(2004, 5, 15);   // 6 rate groups, 2nd year: slab 62
            System.Globalization.CultureInfo lCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // A culture with a comma decimal separator checks that the interest result stays the
            // same, and the finally block restores the thread culture so later tests are
            // unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal(88.3, lNsc.Interest(lCert), 2); }   // factors read with '.' where ',' is the separator
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = lCulture; }
            lCert.Os_Date = new DateTime(2003, 2, 10);   // before the 1/3/2003 rates, 4th year: slab 54
            Assert.Equal(119.8, lNsc.Interest(lCert), 2);
        }

        [Fact]
        public void AmountsReadInIndianWords()
        {
            Assert.Equal("One Crore Twenty Three Lacs Forty Five Thousand Six Hundred Seventy Eight And Paise Fifty",
                NumberInWordsChlln.Figures2WordsIndian(12345678.5).ToString());
            Assert.Equal("Twelve Thousand Only", uITR.Get_TotIncmWords(12000));
            // The fraction is expected to round up, so 12.999 reads as Thirteen with no paise
            // part.
            Assert.Equal("Thirteen", NumberInWordsChlln.Figures2WordsIndian(12.999).ToString());
            // The second argument supplies the unit words that replace the default paise wording.
            Assert.Equal("Twelve Rupees And Cents Fifty", NumberInWordsChlln.Figures2WordsIndian(12.5, "Rupees And Cents").ToString());
        }
    }
}
