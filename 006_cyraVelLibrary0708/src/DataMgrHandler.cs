/*
 * Delegate type for callbacks that receive an iClientDataManager instance.
 */
namespace cyraVel.Library0708 {
	public delegate void DataMgrHandler(iClientDataManager pDataMgr);
}
