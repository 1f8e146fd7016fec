/*
 * Holds the options for one report run: the office record, the module, the display flag, the
 * output file and format, and values to save. Construction fixes the output file, either as a
 * generated temporary name or as a supplied one. GetAbstractionHt packs the file name, the
 * special-character flag, this object and a caller-supplied logic object into a Hashtable, keyed
 * by engine constants and the two constants declared here. SetAbstractionHt reads only the file
 * name back. Browsable attributes control which properties a property page shows.
 */
namespace cyraVel.Library0708 {
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.IO;
	using abstraction.tattva.winforms;
	using abstraction.reporting.engines;
	using cyraVel.Common0708;

	/// <summary>
	/// Summary description for ReportOptionsBasic.
	/// </summary>
	public class ReportOptionsBasic {
		private UserParams mUserParams = new UserParams();

		#region STATIC METHODS
		public const string Report_Abs_Ht_Key = "RO_OPTIONS";
		public const string Report_ITaxRLogic = "ITAXRLOGIC";
		
		/// <summary>
		/// Builds a name with no extension from "R" and the current tick count, inside
		/// Constants.PathRepoTemp.
		/// </summary>
		private static string GenerateTempFileName() {
			return Constants.PathRepoTemp + System.IO.Path.DirectorySeparatorChar + "R" + DateTime.Now.Ticks.ToString();
		}
		#endregion

		public ReportOptionsBasic(Mst_Cly_Off pClyOff, Common0708.eModules pRepModule, bool pDisplayReport) {
			mClyOffInfo = pClyOff;
			mReportModule = pRepModule;
			mDisplayReport = pDisplayReport;
			// Every instance gets a generated name first; the overload that takes a filename
			// overwrites it afterwards.
			mReportFile	= GenerateTempFileName();
		}

		public ReportOptionsBasic(Mst_Cly_Off pClyOff, Common0708.eModules pRepModule, bool pDisplayReport, string pFilename) : this(pClyOff, pRepModule, pDisplayReport) {
			// Replaces the generated temp name; only an .odt ending, in any case, switches the
			// format to ODT, otherwise the default stays.
			mReportFile = pFilename;
			if (mReportFile.ToLower().EndsWith(".odt")) {
				mOutputFormat = Common0708.eReportOutputFormat.ODT;
			}
		}
		
		public UserParams UserParams { get { return mUserParams;}}

		

		#region abstraction
		public Hashtable GetAbstractionHt(object pLogic) {
			Hashtable lHt = new Hashtable();
			lHt[ReportEngine.OUTPUT_FILENAME] = ReportFile;
			lHt[ReportEngine.PRINT_SP_TEXT_CHARS] = PrintSpecialCharacters;

			//SofI Report...
			lHt[Report_Abs_Ht_Key] = this;
			lHt[Report_ITaxRLogic] = pLogic;
			return lHt;
		}

		public void SetAbstractionHt(Hashtable htAbs) {
			// Only the file name is read back; other entries are ignored, and a missing key leaves
			// ReportFile null.
			mReportFile = (string) htAbs[ReportEngine.OUTPUT_FILENAME];
		}
		#endregion

		#region OPTIONS

		[Browsable(false)]
		public long CustId {
			// Returns -1 when no office record was supplied; otherwise returns that record's
			// Cust_Id.
			get { 
				if (mClyOffInfo == null) {
					return -1;
				}
				else {
					return ClyOffInfo.Cust_Id;
				}
			}
		}


		private Mst_Cly_Off mClyOffInfo;
		[Browsable(false)]
		public Mst_Cly_Off ClyOffInfo { get { return mClyOffInfo;}}
		
		private Anx_Fnl_Vals[] mSaveFinalValues = new Anx_Fnl_Vals[0];
		public Anx_Fnl_Vals[] SaveFinalValues { 
			get { return mSaveFinalValues;}
			set { mSaveFinalValues = value;}
		}
		
		private string mUserId = "";

		[Browsable(false)] 
		public string UserId {
			get { return mUserId; }
			set { mUserId = value; }
		}

		/// <summary>
		/// Starts at the enum's zero value and is fixed by the constructor, since the property has
		/// no setter.
		/// </summary>
		private Common0708.eModules mReportModule = default(Common0708.eModules);

		[Browsable(false)]
		public Common0708.eModules ReportModule {
			get { return mReportModule; }
		}

		bool mDisplayReport;
		[Browsable(false)]
		public bool DisplayReport { get { return mDisplayReport; }}

		#region fields not for display in properties page
		bool mShowBtnSofI = false;
		string mReportFile = string.Empty;

		[Browsable(false)]
		public bool ShowBtnSofI { 
			get { return mShowBtnSofI;} 
			set { mShowBtnSofI = value;}
		}

		[Browsable(false)]
		public string ReportFile { get { return mReportFile; } }
		#endregion

		/// <summary>
		/// Keeps the enum's zero value unless the filename ends in .odt or the setter assigns
		/// another format.
		/// </summary>
		private eReportOutputFormat mOutputFormat;

		/// <summary>
		/// Output Format
		/// </summary>
		[Browsable(true), Category("Basic Options"), RadioButton]
		public eReportOutputFormat OutputFormat { 
			get { return mOutputFormat;} 
			set { mOutputFormat = value;}
		}

		/// <summary>
		/// extension by output format
		/// </summary>
		public string ExtensionByFormat() {
			// Any format that is not matched below gets ".txt".
			string lExtension = ".txt";
			if (mOutputFormat == eReportOutputFormat.Excel_Csv) {
				lExtension = ".csv";
			} else if (mOutputFormat == eReportOutputFormat.ODT) {
				lExtension = ".odt";
			} else if (mOutputFormat == eReportOutputFormat.Xml) {
				lExtension = ".xml";
			} else if (mOutputFormat == eReportOutputFormat.RTF) {
				lExtension = ".rtf";
			}

			return lExtension;
		}

		/// <summary>
		/// Starts true; it shows on the property page because no Browsable(false) is applied.
		/// </summary>
		bool mIsDataOK = true;
		[Category("Basic Options")]
		public bool IsReportDataOK {
			get { return mIsDataOK;}
			set { mIsDataOK = value;}
		}
		

		/// <summary>
		/// GetAbstractionHt passes this to the engine under PRINT_SP_TEXT_CHARS.
		/// </summary>
		bool mPrintSpecialCharacters = false;

		/// <summary>
		/// Print Special Characters
		/// </summary>
		[Browsable(true), Category("Text Report Options"), CheckBox]
		public bool PrintSpecialCharacters {
			get { return mPrintSpecialCharacters; }
			set { mPrintSpecialCharacters = value; }
		}
		#endregion
	}
}
