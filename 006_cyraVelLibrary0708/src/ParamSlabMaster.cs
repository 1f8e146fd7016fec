/*
 * Exposes one shared collection of all master slabs, filled from ParamSlab.MasterData by the
 * static initializer.
 */
namespace cyraVel.Library0708 {
	/// <summary>
	/// Summary description for ParamSlabMaster.
	/// </summary>
	public class ParamSlabMaster : ParamSlabCollection
	{
		private static ParamSlabMaster sInstance = new ParamSlabMaster();

		public static ParamSlabMaster Instance { get { return sInstance; } }

		private ParamSlabMaster()
		{
			AddRange(ParamSlab.MasterData);
		}
	}
}
