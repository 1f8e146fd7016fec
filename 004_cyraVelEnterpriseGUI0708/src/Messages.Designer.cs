namespace cyraVel.EnterpriseGUI0708 {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("cyraVel.EnterpriseGUI0708.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the my.ini template of the CsMySql5_06 service; ${MYSQL_HOME} stands for the MySQL folder.
        /// </summary>
        internal static string CsMySql5_06 {
            get {
                return ResourceManager.GetString("CsMySql5_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could NOT Start the CyraVel Service !!.
        /// </summary>
        internal static string Srvc_Err_CantStart {
            get {
                return ResourceManager.GetString("Srvc_Err_CantStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could NOT Stop the CyraVel Service !!.
        /// </summary>
        internal static string Srvc_Err_CantStop {
            get {
                return ResourceManager.GetString("Srvc_Err_CantStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CyraVel Service could NOT be Started !!.
        /// </summary>
        internal static string Srvc_Err_NotStarted {
            get {
                return ResourceManager.GetString("Srvc_Err_NotStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CyraVel Service could NOT be Stopped !!.
        /// </summary>
        internal static string Srvc_Err_NotStopped {
            get {
                return ResourceManager.GetString("Srvc_Err_NotStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Service is NOT Running . . ..
        /// </summary>
        internal static string Srvc_Gen_NotStarted {
            get {
                return ResourceManager.GetString("Srvc_Gen_NotStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Service is NOT Stopped . . ..
        /// </summary>
        internal static string Srvc_Gen_NotStopped {
            get {
                return ResourceManager.GetString("Srvc_Gen_NotStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CyraVel Service Started . . ..
        /// </summary>
        internal static string Srvc_Gen_Started {
            get {
                return ResourceManager.GetString("Srvc_Gen_Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CyraVel Service Stopped . . ..
        /// </summary>
        internal static string Srvc_Gen_Stopped {
            get {
                return ResourceManager.GetString("Srvc_Gen_Stopped", resourceCulture);
            }
        }
    }
}
