/*
 * Builds a small fixed-size dialog with one text box and OK and Cancel buttons. AcceptButton and
 * CancelButton map Enter and Escape to those buttons, which set DialogResult and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Modal dialog that asks for one line of text, e.g. a file password. Input holds the typed
    /// text after OK, and an empty string after Cancel or closing the dialog.
    /// </summary>
    public class InputForm : Form
    {
        private TextBox tbInput;
        private Button btnOk;
        private Button btnCancel;

        public InputForm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.tbInput = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbInput
            // 
            this.tbInput.Location = new System.Drawing.Point(12, 12);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new System.Drawing.Size(240, 20);
            this.tbInput.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(96, 44);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // InputForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 79);
            this.Controls.Add(this.tbInput);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public TextBox TextBox
        {
            get { return tbInput; }
        }

        public string Input
        {
            // Depends on DialogResult, so the value is only meaningful after ShowDialog returns;
            // read before then, it yields an empty string.
            get { return (DialogResult == DialogResult.OK) ? tbInput.Text : string.Empty; }
        }
    }
}
