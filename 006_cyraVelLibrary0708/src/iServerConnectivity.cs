namespace cyraVel.Library0708 {
    public interface iServerConnectivity {
        /// <summary>
        /// obtain reference to remote server
        /// </summary>
        iEnterpriseRemoteServer RemoteServer { get; }
        /// <summary>
        /// connects client to the the server
        /// </summary>
        void ConnectToServer();
        /// <summary>
        /// disconnects client from the server
        /// </summary>
        void DisconnectFromServer();
        /// <summary>
        /// Check this before calling RemoteServer; it stays false until ConnectToServer has
        /// succeeded.
        /// </summary>
        bool ServerIsConnected { get; }        
        /// <summary>
        /// IP address of the server for connection
        /// </summary>
        string IpAddress { get; set;}
    }
}
