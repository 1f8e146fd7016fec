/*
 * Declares the GUI side of the client: showing ExceptionInfo from the data manager, loading and
 * styling child forms, buttons and tab pages, handling login outcomes, and setting menus and staff
 * for the current client.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
    public interface iClientGuiManager {
        #region "Exception Handling"

        void DisplayException(ExceptionInfo exc);

        #endregion

        #region "Open Children"
        bool CloseForms();
        void LoadAForm(Form pChildForm);
        void SetFormProperties(Form pForm, Color pFormBackKlr, Font pFont, string pImgNme);
        void SetButtonProperties(Button pBtn, string pTipMsg, bool bResize, Color btnBackKlr, string pImgNme, Cursor pCursor);
        void SetTabPgKlr(TabPage[] pTPg, Color tPgBackKlr, string pImgFylNm);
        #endregion

        #region "Log In / Out"
        /// <summary>
        /// Receives the LoginInfo, whereas iClientInterface.LoginSuccess takes no arguments.
        /// </summary>
        void LoginSuccess(LoginInfo pLoginInfo);
        void LoginFailure();
        void Login();
        bool Logout();
        #endregion

        #region "Setting Options"
        void SetClientMenus(Mst_Cly_Off pClient);
        void SetStaffInfo(Mst_Staff pStaff);
        #endregion
    }
}
