/*
 * Tests library classes that need no running service: SessionManager on a fake server,
 * BinarySerializer, LicensedClient and the CSV import of tax-paid rows. Each test builds its
 * inputs in memory and shares no state with the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using abstraction.tattva.csv;
using cyraVel.Common0708;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P006
{
    public class LibraryTests
    {
        /// <summary>
        /// Builds a staff row with the given id and code. The code is also passed as the second
        /// text argument, both dates are DateBad, and the other fields are null, empty or 0.
        /// </summary>
        static Mst_Staff Staff(long pId, string pCd)
        {
            return new Mst_Staff(pId, pCd, pCd, UtilsDate.DateBad, UtilsDate.DateBad, null, null, null, null, null, "", 0);
        }

        [Fact]
        public void SessionsLockModulesPerClientUntilKilled()
        {
            // The fake records the names of the members called on it in Calls, and SessionManager
            // uses it as its server.
            Fake<iEnterpriseRemoteServer> lServer = new Fake<iEnterpriseRemoteServer>();
            SessionManager lSsns = new SessionManager(lServer.Object);
            LoginInfo lA = lSsns.NewSession(Staff(2, "A"));
            LoginInfo lB = lSsns.NewSession(Staff(3, "B"));
            Assert.NotEqual(lA.SessionKey, lB.SessionKey);
            Assert.Same(lB, lSsns[lB.SessionKey]);

            lSsns.LockModule(lA.SessionKey, 5, new[] { eModules.SAL });
            // The same session can lock the same client's module a second time without error.
            lSsns.LockModule(lA.SessionKey, 5, new[] { eModules.SAL });
            Assert.True(lSsns.isFileOpened(5));
            // A different session is refused client 5's module but can lock client 6.
            Assert.Throws<ModuleLockedException>(() => lSsns.LockModule(lB.SessionKey, 5, new[] { eModules.SAL }));
            lSsns.LockModule(lB.SessionKey, 6, new[] { eModules.SAL });
            // An unknown session key is rejected.
            Assert.Throws<InvalidSessionException>(() => lSsns.LockModule(12345, 7, new[] { eModules.SAL }));

            // Killing session A invalidates its key and frees client 5 for session B.
            lSsns.KillSessionBySessionKey(lA.SessionKey);
            Assert.False(lSsns.isSessionValid(lA.SessionKey));
            lSsns.LockModule(lB.SessionKey, 5, new[] { eModules.SAL });
            // Expects SessionManager to have called SessionSave on the fake at least six times.
            Assert.True(lServer.Calls.FindAll(c => c == "SessionSave").Count >= 6);
        }

        [Fact]
        public void ClientFileRoundTripsThroughTheWhitelistedSerializer()
        {
            SalaryInfo lInfo = new SalaryInfo();
            Anx_Sal_Mn lSal = new Anx_Sal_Mn();
            lSal.Co_Addrs = "1 Mall Road";
            lInfo.SalariesMn = new[] { lSal };
            // SetNumbering with 42 sets the client id on the rows and the module on the notes, and
            // both are checked after the round trip.
            lInfo.SetNumbering(42);
            MemoryStream lStream = new MemoryStream();
            new BinarySerializer<SalaryInfo>().Serialize(lInfo, lStream);
            // The stream is rewound before reading.
            lStream.Position = 0;
            SalaryInfo lBack = new BinarySerializer<SalaryInfo>().Deserialize(lStream);
            Assert.Equal("1 Mall Road", lBack.SalariesMn[0].Co_Addrs);
            Assert.Equal(42, lBack.SalariesMn[0].Cust_Id);
            Assert.Equal(eModules.SAL.ToString(), lBack.AnxNotes.Module);

            lStream = new MemoryStream();
            // Writing a Hashtable succeeds, but reading it back throws SerializationException
            // because the serializer refuses that type.
            new BinarySerializer<object>().Serialize(new System.Collections.Hashtable(), lStream);
            lStream.Position = 0;
            Assert.Throws<SerializationException>(() => new BinarySerializer<object>().Deserialize(lStream));
        }

        [Fact]
        public void LicenceWithoutFileIsInvalidAndModulesFollowTheKey()
        {
            // Runs where no licence file exists, so the static licence is invalid.
            Assert.False(LicensedClient.UserLicenseFile.Exists);
            Assert.False(LicensedClient.UserLicense.Valid);
            LicensedClient lLic = new LicensedClient();
            LicensedClientKeys lKey = new LicensedClientKeys();
            // Modules holds the licence flags as a long. Billing is set and ServiceTax is not, and
            // IsModuleLicensed follows those bits.
            lKey.Modules = (long)(LicenseModule.ITax | LicenseModule.Billing);
            lLic.Keys = new[] { lKey };
            Assert.True(lLic.IsModuleLicensed(LicenseModule.Billing));
            Assert.False(lLic.IsModuleLicensed(LicenseModule.ServiceTax));
            // A key that lists modules does not by itself make the licence valid.
            Assert.False(lLic.Valid);
        }

        [Fact]
        public void CsvRowsBecomeTaxPaidRows()
        {
            // One CRLF-terminated comma-separated line with a day-first date. By the assertions,
            // field 2 becomes Rs_Tax and field 13 becomes Amt_Allwd_Cr.
            string lCsv = "BCIN 77,1500.5,Acme Ltd,1 Mall Road,Pune,27,411001,PNEA12345B,15/06/2007,50000,0,45,1545.5\r\n";
            CsvSerializer<Anx_TPA_Csv_Tds> lSer = new CsvSerializer<Anx_TPA_Csv_Tds>();
            // AllData converts the parsed CSV records into Anx_Tax_Pd_Ast rows.
            Anx_Tax_Pd_Ast[] lRows = Anx_TPA_Csv_Tds.AllData(lSer.Deserialize(new MemoryStream(Encoding.ASCII.GetBytes(lCsv))));
            Assert.Single(lRows);
            Assert.Equal("Acme Ltd", lRows[0].Dedctr_Name);
            Assert.Equal(1500.5, lRows[0].Rs_Tax);
            Assert.Equal(new DateTime(2007, 6, 15), lRows[0].Pymnt_Date);
            Assert.Equal(1545.5, lRows[0].Amt_Allwd_Cr);

            CsvSerializer<Anx_TPA_Csv_Tcs> lTcs = new CsvSerializer<Anx_TPA_Csv_Tcs>();
            // The TCS layout differs from the TDS one: the seventh field becomes Tcs_Acc_No and
            // the tenth becomes Rs_Tax.
            Anx_Tax_Pd_Ast lTcsRow = Anx_TPA_Csv_Tcs.AllData(lTcs.Deserialize(new MemoryStream(Encoding.ASCII.GetBytes(
                "Acme Ltd,1 Mall Road,Pune,27,411001,PNEA12345B,PNEA12345C,15/06/2007,50000,1500,0,45,1545\r\n"))))[0];
            Assert.Equal("PNEA12345C", lTcsRow.Tcs_Acc_No);
            Assert.Equal(1500, lTcsRow.Rs_Tax);
        }
    }
}
