/*
 * Exercises shared library tools through xUnit. The CSV serializer is tested for quoted fields,
 * rejection of bad numbers and a write-then-read round trip. Form binding is tested for matching
 * controls by name prefix and deferring writes until WriteValue. Further tests check the
 * OpenOffice page for the install path, and run MySQL backup and restore through mysqldump and
 * mysql. The database tests use OrmTests.Config, OrmTests.Shop and the Db values for their
 * connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using abstraction.tattva.csv;
using abstraction.tattva.oo;
using abstraction.tattva.sql;
using abstraction.tattva.winforms;
using Xunit;

namespace Enterprise.Tests.P002
{
    /// <summary>
    /// A minimal CSV record type: each property marked [Csv] becomes a column.
    /// </summary>
    public class Row
    {
        [Csv] public string Name { get; set; }
        [Csv] public int Qty { get; set; }
        [Csv] public string Note { get; set; }
    }

    public class Client
    {
        /// <summary>
        /// Data(5) sets the name box's MaxLength once SetDataAttributes runs. With
        /// DataSourceUpdateMode.Never, typing does not reach the object until WriteValue is called.
        /// </summary>
        [TextBox(DataSourceUpdateMode.Never), abstraction.tattva.Data(5)] public string Name { get; set; }
        [CheckBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)] public bool Active { get; set; }
        /// <summary>
        /// Marked Contains, so the binding reaches Addr.City, and the form's tbCity binds to it.
        /// </summary>
        [abstraction.tattva.Contains] public Address Addr { get; set; }
    }

    public class Address
    {
        [TextBox] public string City { get; set; }
    }

    public class ToolsTests
    {
        [Fact]
        public void CsvDeserializesQuotedFieldsAndRefusesBadRecords()
        {
            CsvSerializer<Row> lSer = new CsvSerializer<Row>();
            lSer.HeaderLine = true;
            // The first record holds a comma and doubled quotes inside quoted fields. The second
            // has an empty Qty, which is expected to read as 0.
            byte[] lCsv = Encoding.ASCII.GetBytes("Name,Qty,Note\r\n\"Smith, J\",3,\"say \"\"hi\"\"\"\r\nLee,,plain\r\n");
            Row[] lRows = lSer.Deserialize(new MemoryStream(lCsv));
            Assert.Equal(2, lRows.Length);
            Assert.Equal("Smith, J|3|say \"hi\"", lRows[0].Name + "|" + lRows[0].Qty + "|" + lRows[0].Note);
            Assert.Equal("Lee|0|plain", lRows[1].Name + "|" + lRows[1].Qty + "|" + lRows[1].Note);
            // A non-numeric Qty in any record must make the whole Deserialize call throw
            // FormatException, even though an earlier record was valid.
            Assert.Throws<FormatException>(() => lSer.Deserialize(new MemoryStream(Encoding.ASCII.GetBytes("Name,Qty,Note\r\nLee,1,a\r\nBad,x,y\r\n"))));
        }

        [Fact]
        public void CsvSerializeWritesWhatDeserializeReadsBack()
        {
            cyraVel.Library0708.Mst_Cly_Off lA = new cyraVel.Library0708.Mst_Cly_Off(), lB = new cyraVel.Library0708.Mst_Cly_Off();
            // The name holds a comma and the address holds quotes, so the writer must quote and
            // escape them for the read-back to match.
            lA.Cust_Cd = "C1"; lA.Cust_Nm = "Kamala Rao, CA"; lA.Off_Addrs = "12 \"Lotus\" Apts";
            lB.Cust_Cd = "C2"; lB.Cust_Nm = "Ravi"; lB.Off_Addrs = "Pune";
            CsvSerializer<cyraVel.Library0708.Mst_Cly_Off> lSer = new CsvSerializer<cyraVel.Library0708.Mst_Cly_Off>();
            lSer.HeaderLine = true;
            MemoryStream lMs = new MemoryStream();
            lSer.Serialize(new[] { lA, lB }, lMs);
            lMs.Position = 0;
            cyraVel.Library0708.Mst_Cly_Off[] lRead = lSer.Deserialize(lMs);
            Assert.Equal(new[] { "C1|Kamala Rao, CA|12 \"Lotus\" Apts", "C2|Ravi|Pune" },
                Array.ConvertAll(lRead, c => c.Cust_Cd + "|" + c.Cust_Nm + "|" + c.Off_Addrs));
        }

        [Fact]
        public void BindingFormBindsByNamePrefixAndWritesBack()
        {
            Client lClient = new Client { Name = "Asha", Active = true, Addr = new Address { City = "Pune" } };
            using (Form lForm = new Form())
            {
                // Controls are found by a type prefix plus the property name: "tb" for text boxes
                // and "cbx" for check boxes.
                TextBox lName = new TextBox { Name = "tbName" }, lCity = new TextBox { Name = "tbCity" };
                CheckBox lActive = new CheckBox { Name = "cbxActive" };
                lForm.Controls.AddRange(new Control[] { lName, lCity, lActive });
                lForm.Show();
                BindingForm lBinding = BindingForm.Instantiate(typeof(Client));
                lBinding.Bind(lForm, lClient);
                lBinding.SetDataAttributes(lForm);
                Assert.Equal("Asha|Pune|True|5", lName.Text + "|" + lCity.Text + "|" + lActive.Checked + "|" + lName.MaxLength);
                lName.Text = "Bina"; lActive.Checked = false;
                // The edits are still on the form only. The object keeps its old values until
                // WriteValue copies them across.
                Assert.Equal("Asha", lClient.Name);
                lBinding.WriteValue(lForm, lClient);
                Assert.Equal("Bina|False", lClient.Name + "|" + lClient.Active);
            }
            using (Form lForm = new Form())
            {
                DbConfigCtrl lCtrl = new DbConfigCtrl();
                lForm.Controls.Add(lCtrl);
                lForm.Show();
                lCtrl.SetDataAttributes();
                lCtrl.Bind(OrmTests.Config());
                // After binding the configuration, the host and port boxes must show the Db
                // values, and the password box must mask its input with '*'.
                Assert.Equal(Db.Host + "|" + Db.Port, WinFormsUtils.FindControl("tbHost", lCtrl).Text + "|" + WinFormsUtils.FindControl("tbPortNo", lCtrl).Text);
                Assert.Equal('*', ((TextBox)WinFormsUtils.FindControl("tbPassword", lCtrl)).PasswordChar);
            }
        }

        [Fact]
        public void OoPageCarriesTheInstallPath()
        {
            using (OoControl lCtrl = new OoControl())
            {
                // A fresh temporary folder is used for each run, so the single *.html file read
                // below is the one this run wrote.
                OoConfig.Instance.TempFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p002oo" + Guid.NewGuid()));
                lCtrl.LoadFile(new FileInfo("report.odt"));
                string lPage = File.ReadAllText(OoConfig.Instance.TempFolder.GetFiles("*.html")[0].FullName);
                Assert.Contains("value=\"" + OoConfig.OpenOfficeHome + "\"", lPage);
            }
        }

        [Fact]
        public void BackupAndRestoreRunMysqldumpAndMysql()
        {
            DbConfig lCfg = OrmTests.Config();
            lCfg.DatabaseHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p002home" + Guid.NewGuid())).FullName;
            // Symlinks make the system mysqldump and mysql reachable under the .exe names that are
            // looked up in DatabaseHome.
            Process.Start("ln", "-s /usr/bin/mysqldump " + lCfg.DatabaseHome + "/mysqldump.exe").WaitForExit();
            Process.Start("ln", "-s /usr/bin/mysql " + lCfg.DatabaseHome + "/mysql.exe").WaitForExit();
            OrmTests.Shop().Dispose();
            MemoryStream lDump = new MemoryStream();
            using (iExecutor lExe = new ExecutorFactory(lCfg).GetExecutor())
            {
                Assert.True(lExe.CanBackup() && lExe.CanRestore());
                // The schema, master-data and transaction dumps are appended to one stream. After
                // the item rows are deleted, that stream is restored in a single call.
                lExe.Backup(eBackupMode.Schema, lDump, typeof(P002Shop));
                lExe.Backup(eBackupMode.MasterData, lDump, typeof(P002Shop));
                lExe.Backup(eBackupMode.TransactionData, lDump, typeof(P002Shop));
                lExe.ExecuteDefine("DELETE FROM p002shop.item");
                lDump.Position = 0;
                lExe.Restore(lDump);
                Assert.Equal("Apple", ((Item[])lExe.ExecuteSelect(typeof(Item)))[0].Name);
                // The password is not on the command line that other users can read.
                File.Delete(lCfg.DatabaseHome + "/mysqldump.exe");
                // Replaces mysqldump with a script that echoes its arguments, so the backup stream
                // captures the exact command line that was used.
                File.WriteAllText(lCfg.DatabaseHome + "/mysqldump.exe", "#!/bin/sh\necho \"$@\"\n");
                Process.Start("chmod", "+x " + lCfg.DatabaseHome + "/mysqldump.exe").WaitForExit();
                MemoryStream lArgs = new MemoryStream();
                lExe.Backup(eBackupMode.Schema, lArgs, typeof(P002Shop));
                string lCommandLine = Encoding.ASCII.GetString(lArgs.ToArray());
                Assert.Contains("-u root", lCommandLine);
                Assert.DoesNotContain(Db.Password, lCommandLine);
            }
        }
    }
}
