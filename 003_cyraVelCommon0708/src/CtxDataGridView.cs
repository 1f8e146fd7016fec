using System.ComponentModel;
using System.Windows.Forms;

namespace cyraVel.Common0708
{
	public class CtxDataGridView : DataGridView
	{
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #region constructors
        public CtxDataGridView()
		{
        }
		#endregion
        #region ProcessDataGridViewKey

        /// <remarks>
        /// This will remove the Beep that is coming when return is pressed
        /// </remarks>
        protected override bool ProcessDataGridViewKey(System.Windows.Forms.KeyEventArgs e)
        {
            // Only the key code is compared, so Return combined with modifiers such as
            // Shift+Enter is also swallowed, while other keys reach the grid.
            if ((e.KeyData & Keys.KeyCode) == Keys.Return)
            {
                // Suppressing the key press stops the system beep, and returning true stops the
                // grid from moving to the next row.
                e.SuppressKeyPress = true;
                e.Handled = true;
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
        #endregion

    }
}
