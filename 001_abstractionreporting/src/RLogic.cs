/*
 * Base for report logics, with a static registry of factory delegates keyed by name; GetLogic runs
 * the factory on each lookup.
 */
using System.Collections;

namespace abstraction.reporting
{
	public abstract class RLogic : iLogic
	{
		static RLogic()
		{
			ReportLogics = new Hashtable();
		}

		protected iPage report;
		public delegate RLogic LogicInstance();

		public static void RegisterLogic(string key, LogicInstance value)
		{
			ReportLogics[key] = value;
		}

		public static void UnregisterLogic(string key)
		{
			ReportLogics.Remove(key);
		}

		public static RLogic GetLogic(string key)
		{
			// An unregistered key yields null from the Hashtable, and invoking it throws
			// NullReferenceException.
			return ((LogicInstance)ReportLogics[key]).Invoke();
		}

		public static ICollection GetEngineKeys()
		{
			return ReportLogics.Keys;
		}

		public abstract void DefineLogic();
		public abstract void GenerateReport(string reportType);
		
		protected RLogic(){}
		protected RLogic(iPage rep)
		{
			this.report = rep;
		}

		public iPage Report
		{
			get
			{
				return report;
			}
		}

		private static Hashtable ReportLogics;
	}
}
