/*
 * Small dialog that lists the installed printers and, on Print, sends the given stream raw to the
 * chosen one through RawPrinting.Print, then closes. The last printer used is kept in a static
 * field shared by every instance, so the next dialog preselects it; before any print, that field
 * holds the system default printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace abstraction.reporting.printing
{
	// FormSelectPrinter's sole responsibility is to select a particular printer from among the Printers installed in a PC
	public class FormSelectPrinter : Form
	{
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.ComboBox cmbPrinterNames;
		private static System.String favouritePrinterName;
		
		private Stream stream;

		// Static Initializer
		static FormSelectPrinter()
		{
			favouritePrinterName = null;
		}

		/// <summary>
		/// Opens the file for reading; the stream is read to its end during printing.
		/// </summary>
		public FormSelectPrinter(FileInfo fi):this(fi.OpenRead()){ }

		public FormSelectPrinter(Stream stream)
		{
			this.stream = stream;
			InitializeComponent();
			// CustomInitialize needs the controls created by InitializeComponent, so the order
			// matters.
			CustomInitialize();
		}

		public void CustomInitialize()
		{
			// Initialize Tool Tips for Controls . . . 
			ToolTip tTip = new ToolTip();
			tTip.SetToolTip(btnPrint, "Start DOS Printing on selected Printer . . .");

			PrinterSettings.StringCollection installed = PrinterSettings.InstalledPrinters;
			string[] printerNames = new string[installed.Count];
			for(int index = 0; index < printerNames.Length; index++)
				printerNames[index] = installed[index];

			if (favouritePrinterName == null)
			{
				PrintDocument pd = new PrintDocument();
				favouritePrinterName = pd.PrinterSettings.PrinterName;
			}

			cmbPrinterNames.Items.AddRange(printerNames);
			cmbPrinterNames.SelectedItem = favouritePrinterName;
		}

		private void InitializeComponent()
		{
			this.cmbPrinterNames = new System.Windows.Forms.ComboBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.cmbPrinterNames.BackColor = System.Drawing.SystemColors.Info;
			this.cmbPrinterNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrinterNames.DropDownWidth = 200;
			this.cmbPrinterNames.Location = new System.Drawing.Point(21, 24);
			this.cmbPrinterNames.MaxDropDownItems = 4;
			this.cmbPrinterNames.Name = "cmbPrinterNames";
			this.cmbPrinterNames.Size = new System.Drawing.Size(208, 21);
			this.cmbPrinterNames.TabIndex = 0;

			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPrint.Location = new System.Drawing.Point(80, 64);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(80, 23);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "PRINT";
			this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrint.Click += new System.EventHandler(ClickBtnPrint);

			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Pink;
			this.ClientSize = new System.Drawing.Size(248, 101);
			this.Controls.Add(btnPrint);
			this.Controls.Add(cmbPrinterNames);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(256, 128);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(256, 128);
			this.Name = "FormSelectPrinter";
			this.Text = " Select Printer for DOS Printing";

			this.ResumeLayout(false);
		}

		// Event Handle for Print Button . . .
		private void ClickBtnPrint(object sender, EventArgs e)
		{
			//Validate Printer Selection . . .
			if (cmbPrinterNames.SelectedIndex != -1)
			{
				// If Print throws, the favourite stays as it was and the dialog stays open.
				string printerName = (string)cmbPrinterNames.SelectedItem;
				RawPrinting.Print(this.stream, printerName);
				favouritePrinterName = printerName;
				this.Close();
			}
			else
				MessageBox.Show("No Printer Selected !!", "Select a Printer . . .", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}
	}
}
