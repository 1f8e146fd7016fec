using System.Collections;
using System.IO;
using abstraction.reporting.utilities;

namespace abstraction.reporting.engines {
public abstract class ReportEngine {

	/// <summary>
	/// The delegate to be used to register a ReportEngine.
	/// </summary>
    public delegate ReportEngine EngineInstance(Hashtable values);

	/// <summary>
	/// Key for OutPut Filename
	/// </summary>
	public static readonly string OUTPUT_FILENAME = "OUTPUT_FILENAME";

	/// <summary>
	/// Key for File Extension (like TXT, ODT, CSV)
	/// </summary>
	public static readonly string FILE_EXTENSION = "FILE_EXTENSION";

	/// <summary>
	/// Key for special text characters that are supported by the printer. 
	/// Like Deskjet 1200 printer supports "˚ ¼ ½ » ± ª ² ½ µ ¾".
	/// Such special text characters should be printer separately.
	/// </summary>
	public static readonly string PRINT_SP_TEXT_CHARS = "PRINT_SP_TEXT_CHARS";

	/// <summary>
	/// Keys are matched exactly, so lowercase variants are registered as well.
	/// </summary>
	static ReportEngine() {
		
		// The delegate wraps a factory, so every lookup builds a new engine instance.
		EngineInstance ei = new EngineInstance(TextEngine.GetEngineInstance);
		ReportEngines["TXT"] = ei;
		ReportEngines["TEXT"] = ei;
		ReportEngines["txt"] = ei;
		ReportEngines["text"] = ei;

		ei = new EngineInstance(OoEngine.GetEngineInstance);
		ReportEngines["ODT"] = ei;
		ReportEngines["odt"] = ei;

		ei = new EngineInstance(CsvEngine.GetEngineInstance);
		ReportEngines["CSV"] = ei;
		ReportEngines["csv"] = ei;
		ReportEngines["EXCEL_CSV"] = ei;
		ReportEngines["excel_csv"] = ei;
	}
	/// <summary>
	/// <para>Sets whether to open the new openoffice writer file in hidden or
	/// visible mode.</para>* 
	/// <para>Hidden mode may help in using the file server. </para>
	/// <para>Visible mode may help in viewing the file.</para>* 
	/// </summary>
	public static bool OoHidden {
		// Stored on OoEngine so the setting applies to every engine it creates, not one instance.
		get { return OoEngine.OoHiddenVar; }
		set { OoEngine.OoHiddenVar = value; }
	}
      
    /// <summary>
	/// Registers a new engine.
	/// </summary>
	/// <param name="key">A unique identifier for the report engine. This parameter
	/// can be a file extension like "ODT" or "TXT".</param>
	/// <param name="value">An engine instance.</param>
    public static void RegisterEngine(string key, EngineInstance value) {
		// An existing key is overwritten, which lets a caller replace a built-in engine such as
		// "TXT".
		ReportEngines[key] = value;
	}
	/// <summary>
	/// Removes the entry from the engine list.
	/// </summary>
	/// <param name="key">The unique identifier of the report engine.</param>
	public static void UnregisterEngine(string key) {
		// Removing a key that is not present does nothing.
		ReportEngines.Remove(key);
    }
	/// <summary>
	/// Queries the registered ReportEngines.
	/// </summary>
	/// <param name="key">The unique identifier of the report engine. This parameter
	/// can be a file extension like "ODT" or "TXT".</param>
	/// <param name="values">The values to be passed to the report engine initializer.</param>
	/// <returns>An instance of the requested report engine.</returns>
    public static ReportEngine GetEngine(string key, Hashtable values) {
	// An unregistered key gives null from the Hashtable, and invoking it throws
	// NullReferenceException.
	return ((EngineInstance)ReportEngines[key])(values);
    }
	/// <summary>
	/// Gets the list of keys (the unique identifiers of the report engines) 
	/// registered.
	/// </summary>
	/// <returns>A list of keys of the report engines.</returns>
    public static System.Collections.ICollection GetEngineKeys() {
	// Returns the live key collection, so enumerating it while registering or unregistering
	// engines throws.
	return ReportEngines.Keys;
    }

	/// <summary>
	/// This initializer runs before the static constructor body, so the table exists when the
	/// built-in engines are added.
	/// </summary>
	private static Hashtable ReportEngines = new Hashtable();
	/// <summary>
	/// The place where the output of the render operation is contained.
	/// </summary>
	protected object output = null;
	/// <summary>
	/// The report/document that has been requested to be rendered.
	/// </summary>
	internal iPage report;
	/// <summary>
	/// The properties passed to the report engine.
	/// </summary>
	protected Hashtable htProperties;
	/// <summary>
	/// Protected constructor to be used by the subclasses to initialize the underlying
	/// plumbing.
	/// </summary>
	/// <param name="values">A hash table containing the various properties that
	/// report engine might use.</param>
	protected internal ReportEngine(Hashtable values) {
	    // The table is kept by reference, so later changes by the caller are seen through
	    // GetProperty.
	    htProperties = values;
        }

	/// <summary>
	/// Takes a document and renders it.
	/// </summary>
	/// <param name="ip">The document to be rendered.</param>
	/// <remarks>This method stores the documents in itself and calls the
	/// FinishingTouches method on it.</remarks>
  public virtual void GenerateReport(iPage ip) {
    report = ip;

    // The report is stored before FinishingTouches so subclasses can use it once this returns.
    report.FinishingTouches();
  }

	/// <summary>
	/// Gets the property's value.
	/// </summary>
	/// <param name="key">The property to be fetched.</param>
	/// <returns>The value of that property is it exists, otherwise it is null.</returns>
  public virtual object GetProperty(object key) {
	// Missing keys give null rather than throwing.
	return htProperties[key];
  }

	/// <summary>
	/// Abstract method to print the title of the report.
	/// </summary>
	protected abstract void PrintTitle();

	/// <summary>
	/// Abstract method to print the page header.
	/// </summary>
	protected abstract void PrintPageHeader();
	
	/// <summary>
	/// Called by the subclasses to process the <code>iFile</code> element in the document.
	/// </summary>
	/// <param name="ifile">The iFile element.</param>
	protected abstract void IFileProcessor(iFile ifile);

	/// <summary>
	/// Called by the subclasses to process the <code>iPageBreak</code> element in the document.
	/// </summary>
	/// <param name="ipb">The iPageBreak element.</param>
  protected abstract void IPageBreakProcessor(iPageBreak ipb);

	/// <summary>
	/// Called by the subclasses to process the <code>iSectionBreak</code> element in the document.
	/// </summary>
	/// <param name="isb">The iSectionBreak element.</param>
	protected abstract void ISectionBreakProcessor(iSectionBreak isb);

	/// <summary>
	/// Called by the subclasses to process the <code>iLineSeparator</code> element in the document.
	/// </summary>
	/// <param name="ils">The iLineSeparator element.</param>
	protected abstract void ILineProcessor(iLineSeparator ils);

	/// <summary>
	/// Called by the subclasses to process the <code>iText</code> element in the document.
	/// </summary>
	/// <param name="it">The iText element.</param>
	protected abstract void ITextProcessor(iText it);

	/// <summary>
	/// Called by the subclasses to process the <code>iPara</code> element in the document.
	/// </summary>
	/// <param name="p">The iPara element.</param>
	protected abstract void IParaProcessor(iPara p);

	/// <summary>
	/// Called by the subclasses to process the <code>iTable</code> element in the document.
	/// </summary>
	/// <param name="tbl">The iTable element.</param>
	protected abstract void ITableProcessor(iTable tbl);

	/// <summary>
	/// Called by the subclasses to process the <code>iReplacement</code> element in the document.
	/// </summary>
	/// <param name="repl">The iReplacement element.</param>
	protected abstract void IReplacementProcessor(iReplacement repl);

	/// <summary>
	/// Called by the subclasses to process the <code>iDocField</code> element in the document.
	/// </summary>
	/// <param name="idf">The iDocField element.</param>
	protected abstract void IDocFieldProcessor(iDocField idf);

	/// <summary>
	/// Called internally by the other iElementProcessor methods.
	/// </summary>
	/// <param name="ie">the iElement element.</param>
	internal virtual void IElementProcessor(iElement ie) {
	// Elements with Print false, and types matching none of the checks below, are skipped
	// silently.
	if (ie.Print) {
		// Each element goes to the first matching type only; if one element type derives from
		// another, moving a check changes which processor handles it.
		if (ie is iPageBreak) {
			IPageBreakProcessor((iPageBreak) ie);
			return;
		}
		if (ie is iFile) {
			IFileProcessor((iFile) ie);
			return;
		}
		if (ie is iLineSeparator) {
			ILineProcessor((iLineSeparator)ie);
			return;
		}
		if (ie is iText) {
			ITextProcessor((iText)ie);
			return;
		}
		if (ie is iPara) {
			IParaProcessor((iPara)ie);
			return;
		}
		if (ie is iTable) {
			ITableProcessor((iTable)ie);
			return;
		}
		if (ie is iSectionBreak) {
			ISectionBreakProcessor((iSectionBreak)ie);
			return;
		}
		if (ie is iReplacement) {
			IReplacementProcessor((iReplacement)ie);
			return;
		}
		if (ie is iDocField) {
			IDocFieldProcessor((iDocField)ie);
			return;
		}
	}
}
}
}
