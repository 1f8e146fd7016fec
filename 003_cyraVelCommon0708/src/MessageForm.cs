/*
 * Shows a modal message dialog. The static Show overloads fill in defaults, then build a form
 * whose constructor calls ShowDialog itself, so the call returns only after the dialog closes.
 * SetButtons picks the visible buttons, and FrmResize fits the form around the auto-sized label
 * and then locks that size. The details button toggles between the short layout and one that
 * reveals the details box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace cyraVel.Common0708
{
    public class MessageForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Button btnEmail;
        private Label lblMessage;
        private TextBox tbDetails;
        private Panel pnlItems;
        private Button btnDetails;

        /// <summary>
        /// A width of 305 leaves 281 for the label after the two 12-pixel edges; 110 is the client
        /// height without details.
        /// </summary>
        private static readonly Size MinClientSize = new Size(305, 110);
        
        private const int ButtonLabelGap = 10;
        private const int EdgeGap = 12;

        private bool mDetailsVisible;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tbDetails = new System.Windows.Forms.TextBox();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.pnlItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.ClickBtnOk);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(84, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(75, 23);
            this.btnEmail.TabIndex = 1;
            this.btnEmail.Text = "EMail";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.ClickBtnEmail);
            // 
            // btnDetails
            // 
            this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetails.Location = new System.Drawing.Point(203, 3);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(75, 23);
            this.btnDetails.TabIndex = 2;
            this.btnDetails.Text = "Details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.ClickBtnDetails);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(9, 9);
            this.lblMessage.MaximumSize = new System.Drawing.Size(700, 350);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(49, 13);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "message";
            // 
            // tbDetails
            // 
            this.tbDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDetails.Location = new System.Drawing.Point(3, 35);
            this.tbDetails.Multiline = true;
            this.tbDetails.Name = "tbDetails";
            this.tbDetails.ReadOnly = true;
            this.tbDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDetails.Size = new System.Drawing.Size(275, 125);
            this.tbDetails.TabIndex = 4;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.btnOk);
            this.pnlItems.Controls.Add(this.tbDetails);
            this.pnlItems.Controls.Add(this.btnEmail);
            this.pnlItems.Controls.Add(this.btnDetails);
            this.pnlItems.Location = new System.Drawing.Point(EdgeGap,80);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(281, 160);
            this.pnlItems.TabIndex = 5;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 110);
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.lblMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(313, 144);
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlItems.ResumeLayout(false);
            this.pnlItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public static void Show(string pMessage)
        {
            Show(pMessage,string.Empty);
        }
        public static void Show(string pMessage, string pCaption)
        {
            Show(pMessage,pCaption, MessageFormButtons.Ok);
        }
        public static void Show(string pMessage, string pCaption, MessageFormButtons pButtons)
        {
            Show(pMessage,pCaption, pButtons,string.Empty);
        }
        public static void Show(string pMessage, string pCaption, MessageFormButtons pButtons, string pDetails)
        {
            // No reference is kept, since showing and closing both happen inside the constructor.
            new MessageForm(pMessage,pCaption,pButtons,pDetails);
        }
        public MessageForm(string pMessage, string pCaption, MessageFormButtons pButtons, string pDetails)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            PostInitialisation(pMessage,pCaption,pButtons,pDetails);
        }
        private void PostInitialisation(string pMessage, string pCaption, MessageFormButtons pButtons, string pDetails)
        {
            // The texts are set before FrmResize because the auto-sized label reports its fitted
            // size only after it has its text.
            lblMessage.Text = UtilsString.CorrectNewLineChars(pMessage);
            this.Text = pCaption;
            tbDetails.Text = UtilsString.CorrectNewLineChars(pDetails);

            FrmResize(false);
            SetButtons(pButtons);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowDialog();
        }
        /// <summary>
        /// Show appropriate buttons
        /// </summary>
        private void SetButtons(MessageFormButtons pButtons)
        {
            // Hiding all three first lets each case switch on just what it needs. Details and
            // EMail alone still get OK, and an unknown value gets OK only.
            btnDetails.Visible = false;
            btnEmail.Visible = false;
            btnOk.Visible = false;
            switch(pButtons)
            {
                case MessageFormButtons.OkEMailDetails:
                    btnDetails.Visible = true;
                    btnEmail.Visible = true;
                    btnOk.Visible = true;
                    break;
                case MessageFormButtons.OkDetails:
                case MessageFormButtons.Details:
                    btnOk.Visible = true;
                    btnDetails.Visible = true;
                    break;
                case MessageFormButtons.OkEMail:
                case MessageFormButtons.EMail:
                    btnOk.Visible = true;
                    btnEmail.Visible = true;
                    break;
                case MessageFormButtons.Ok:
                default:
                    btnOk.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Fits the form to the message and, when asked, to the details
        /// </summary>
        private void FrmResize(bool pDisplayDetails) 
        {
            // Min and max are cleared so the new ClientSize is not clamped. Afterwards both are
            // set to the result, so the user cannot resize the form.
            this.MinimumSize = this.MaximumSize = new Size(0,0);
            Size textSize = lblMessage.Size;
            int clientHeight, lblHeight, detailsTop, minHeight, formHeight;

            int formWidth = MinClientSize.Width;
            // For example, a 400-pixel label exceeds 281, so the form becomes 424 wide and the
            // panel 400.
            if(textSize.Width > formWidth-EdgeGap-EdgeGap)
            {
                formWidth = textSize.Width +EdgeGap + EdgeGap;
                pnlItems.Width = textSize.Width;
            }

            clientHeight = MinClientSize.Height;
            detailsTop = tbDetails.Location.Y;
            // With the details box 35 down in the panel, this is 110 - 35 - 10 = 65, the least
            // height given to the label.
            minHeight = MinClientSize.Height - detailsTop -ButtonLabelGap; //height from Y of messagebox on y bound location to say height of button      
			lblHeight = Math.Max(minHeight, textSize.Height);
            formHeight = lblHeight + ButtonLabelGap + detailsTop; 
            
            if(pDisplayDetails)
            {
                // With a 13-pixel label, lblHeight is 65 and this gives 65 + 10 + 160 + 12 = 247.
                // That is above 110, so the form grows and the panel moves to y 75.
                formHeight = lblHeight+ButtonLabelGap+pnlItems.Height+EdgeGap; 
            }
            // With details hidden and a short label, formHeight is 65 + 10 + 35 = 110, not above
            // the minimum. The form stays 110 high and the panel keeps its last position.
            if(formHeight > clientHeight)
            {
				clientHeight = formHeight;
                pnlItems.Location = new Point(EdgeGap, lblHeight + ButtonLabelGap);
            }
            
            ClientSize = new Size(formWidth, clientHeight);
            this.MinimumSize = this.MaximumSize = this.Size;
        }
        private void ClickBtnDetails(object sender, EventArgs e)
        {
            // Starts false, so the first click shows the details and the next hides them.
            mDetailsVisible = !mDetailsVisible;
            FrmResize(mDetailsVisible);
        }
        private void ClickBtnOk(object sender, EventArgs e)
        {
            Close();
        }
        private void ClickBtnEmail(object sender, EventArgs e)
        {
            abstraction.tattva.winforms.MapiCompose compose = new abstraction.tattva.winforms.MapiCompose(Handle);
            compose.AddTo("Example Support","errors@support.example");
            compose.Subject = "Errors :";
            // The compose object gets the form's window handle, and the body is the message and
            // details separated by a blank line.
            compose.Body = lblMessage.Text + "\n\n" + tbDetails.Text;
            compose.SendDialog();
        }
    }
}
