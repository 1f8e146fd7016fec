using System;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
    /// <summary>
    /// Ties together the data, GUI and report managers and the server link that make up one running
    /// client.
    /// </summary>
    public interface iClientInterface {
        /// <summary>
        /// Used to perform Data Management on the Enterprise Level
        /// </summary>
        iClientDataManager DataManager { get; }
        /// <summary>
        /// Used to perform GUI Management tasks like throbbling
        /// </summary>
        iClientGuiManager GuiManager { get; }
        /// <summary>
        /// Used for Report Generation
        /// </summary>
        iClientReportManager RepManager { get; }
        /// <summary>
        /// Some information about the client
        /// </summary>
        ClientProps ClientProps { get; }
        /// <summary>
        /// Connection to the Server
        /// </summary>
        iServerConnectivity ServerConn { get; }
        /// <summary>
        /// The clients (person) currently being worked upon
        /// </summary>
        Mst_Cly_Off CurrentClient { get; set; }

        /// <summary>
        /// Pass the exceptions generated here to the iClientDataManager
        /// </summary>
        void HandleException(Exception pExc);   // pExc getting passed to the iClientDataManager
        /// <summary>
        /// Just pass it back to iClientGuiManager
        /// </summary>
        void LoginSuccess();
        /// <summary>
        /// Pass it back to iClientGuiManager
        /// </summary>
        void Logout();
    }
}
