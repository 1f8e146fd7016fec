/*
 * Tests the ITR helpers in uITR and two pick-list dialogs. The helpers are called directly, with
 * one dictionary of placeholder replacements and one of validation errors keyed by field. The
 * dialogs get Fake proxies for the client interface, its data manager and its GUI manager. They
 * are then shown modally and operated through private members that are found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using cyraVel.Common0708;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P006
{
    public class ItrDialogTests
    {
        /// <summary>
        /// All fields are fixed except id, file code and PIN. The empty area and STD code strings
        /// are what produce the blank-address errors asserted below.
        /// </summary>
        static Mst_Cly_Off Client(long pId, string pCd, string pPin)
        {
            return new Mst_Cly_Off(pId, pCd, "", "Client " + pCd, -1, "I", "1 Mall Road", "Pune", 27, pPin, "2551234", "", "", "",
                "", "", 1, UtilsDate.DateBad, 0, "ABCDE1234F", "", "", "", "", "", "", "", 0, "");
        }

        [Fact]
        public void ItrPlaceholdersAndValidationErrorsOfAClient()
        {
            Dictionary<string, string> lRepl = new Dictionary<string, string>(), lErr = new Dictionary<string, string>();
            // The PIN here has five digits (41100), and a ClyMstPin error is expected for it. The
            // other tests use six digits.
            uITR.GetCorrAddrs(lRepl, Client(1, "F1", "41100"), lErr);
            Assert.Equal("Office", lRepl["ADDRS_OFF_RES"]);
            Assert.Equal("Pune", lRepl["CITY_TO_PRINT"]);
            Assert.True(lErr.ContainsKey("ClyMstPin"));
            Assert.Contains("Client Master : Blank AREA in Address", lErr.Values);
            Assert.Contains("Client Master : Blank STD Code", lErr.Values);

            // The errors are cleared here so that the count of 2 below covers only the salary and
            // HP steps.
            lErr.Clear();
            SalaryInfo lSal = new SalaryInfo();
            lSal.SalariesMn = new[] { new Anx_Sal_Mn() };
            uITR.CreateReplForSalary(lRepl, lSal, eModules.Re1, lErr);
            HpInfo lHp = new HpInfo(2);
            lHp.HpsMn = new[] { new Anx_Hp_Mn() };
            lHp.HpsMn[0].Hp_SO = 2;
            uITR.CreateReplForHp(lRepl, lHp, 2, 0, lErr);
            // One blank salary row and one HP row together must give exactly two errors. The test
            // does not fix which step gives which.
            Assert.Equal(2, lErr.Count);

            lErr.Clear();
            uITR.ValidateRow_Ifos(lErr, new Anx_Ifos_Mn(), "IFOS", "If", 0);
            // The key is built from the prefix "If", the field and the zero-based index
            // ("IfAddrs0"). The message numbers the rows from 1.
            Assert.Equal("IFOS : Blank ADDRESS  (In Row # 1)", lErr["IfAddrs0"]);
        }

        /// <summary>
        /// The Fake makes CurrentClient behave like a real property: the setter stores into a
        /// captured local and the getter reads it back. This lets a dialog's pick be checked
        /// through the interface. The GUI manager fake answers nothing, so its calls return
        /// defaults.
        /// </summary>
        static Fake<iClientInterface> ClientInterface(Fake<iClientDataManager> pData)
        {
            Fake<iClientInterface> lCi = new Fake<iClientInterface>();
            Fake<iClientGuiManager> lGui = new Fake<iClientGuiManager>();
            lCi.Answers["get_DataManager"] = a => pData.Object;
            lCi.Answers["get_GuiManager"] = a => lGui.Object;
            Mst_Cly_Off lCurrent = null;
            lCi.Answers["set_CurrentClient"] = a => { lCurrent = (Mst_Cly_Off)a[0]; return null; };
            lCi.Answers["get_CurrentClient"] = a => lCurrent;
            return lCi;
        }

        /// <summary>Shows the dialog and, once shown, picks its second list row as a user would.</summary>
        static void ShowAndPick(Form pForm)
        {
            // The handler runs only once the modal loop has started and the list is filled. It
            // selects row index 1 and calls the private SelectFileNo. ShowDialog returns only if
            // that call closes the form; otherwise the test blocks.
            pForm.Shown += delegate
            {
                ListView lList = (ListView)pForm.GetType().GetField("listView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
                lList.Items[1].Selected = true;
                pForm.GetType().GetMethod("SelectFileNo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pForm, null);
            };
            pForm.ShowDialog();
        }

        [Fact]
        public void FileNoListOpensAndPicksAClient()
        {
            Fake<iClientDataManager> lData = new Fake<iClientDataManager>();
            // The clients are given in descending file-number order. Since the list is sorted, row
            // 1 is F2.
            lData.Answers["ClientsRetrieve"] = a => new[] { Client(2, "F2", "411001"), Client(1, "F1", "411001") };
            // Without this answer the Fake would return null for the groups, since GroupInfo is a
            // reference type.
            lData.Answers["GroupsRetrieve"] = a => new GroupInfo();
            Fake<iClientInterface> lCi = ClientInterface(lData);
            FrmFileNoList lForm = new FrmFileNoList(lCi.Object);
            ShowAndPick(lForm);
            Assert.Equal("F2", lForm.SelectedClient.Cust_Cd);   // sorted by file number
            // Picking also sets CurrentClient on the interface to the very same object.
            Assert.Same(lForm.SelectedClient, lCi.Object.CurrentClient);
        }

        [Fact]
        public void PartyListOpensAndPicksAParty()
        {
            Fake<iClientDataManager> lData = new Fake<iClientDataManager>();
            Tds_MstParty lP1 = new Tds_MstParty(), lP2 = new Tds_MstParty();
            lP1.Party_Cd = "P1"; lP1.Party_Name = "Alpha"; lP2.Party_Cd = "P2"; lP2.Party_Name = "Beta";
            // The parties are given as P2 then P1, so list order is decided by the dialog.
            lData.Answers["TdsMstPartyRetrieve"] = a => new[] { lP2, lP1 };
            FrmPartyList lForm = new FrmPartyList(ClientInterface(lData).Object);
            ShowAndPick(lForm);
            // The first pick only has to yield some party.
            Assert.NotNull(lForm.SelectedParty);
            // The overload with a party code returns with SelectedParty set to that party's own
            // object, with no Shown handler needed.
            lForm.ShowDialog("P1");
            Assert.Same(lP1, lForm.SelectedParty);
            // Abort is a sentinel, so that reading None proves the handler ran and found the
            // result unset.
            DialogResult lAfterReset = DialogResult.Abort;
            // A fresh form is used because the previous one has already been shown and closed.
            lForm = new FrmPartyList(ClientInterface(lData).Object);
            lForm.Shown += delegate
            {
                ((Button)lForm.GetType().GetField("btnResetFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm)).PerformClick();
                // DialogResult is read straight after the click, then the handler closes the form
                // itself so that ShowDialog returns.
                lAfterReset = lForm.DialogResult;
                lForm.Close();
            };
            lForm.ShowDialog();
            Assert.Equal(DialogResult.None, lAfterReset);   // resetting the filter leaves the dialog open
        }
    }
}
