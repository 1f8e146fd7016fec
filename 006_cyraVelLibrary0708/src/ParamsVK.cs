/*
 * Holds parameter records drawn from a static master table, and turns their option strings and
 * property attributes into DataGridView columns. Parameter exposes the record fields plus views
 * derived from them, and finds its children in the shared MasterParams list: a child's code
 * extends its parent's code by exactly two characters. SubParamDetails parses a parameter's option
 * string against a target type to pick a bound property and an optional fixed value list.
 * ParamColl filters and sorts parameters. ParamDataColumns and NpcCols scan a type's public
 * properties for their column attributes, build text-box columns, and choose which ones show for a
 * config tag.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
	public partial class Parameter : iParameterObject
	{
		#region Master Param Stuff
		[MasterData()]
		public static Parameter[] MasterData { get { return sMasterData; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Parameterless constructor that leaves every field at its default.
		/// </summary>
		public Parameter()
		{
		}

		/// <summary>
		/// Sets only code, items and fix code; all other text fields become string.Empty,
		/// ParticColumn false and OrderField 0.
		/// </summary>
		internal Parameter(string pCode, string pItems, string pFixCd)
			: this(pCode, pItems, string.Empty, string.Empty, pFixCd,
				string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty)
		{
		}

		/// <summary>
		/// Every internal overload funnels into the twelve-argument constructor, so defaults are
		/// decided only by these chains: ParticColumn false here, OrderField 0.
		/// </summary>
		internal Parameter(
			string pP_Code, string pP_Items, string pP_Sections,
			string pP_Status, string pP_Fix_Cd, string pP_Edit_Desc, string pP_Edit_Amt,
			string pP_Option_YN, string pP_Option_Desc, string pP_Acc_Option)
			: this(
			pP_Code, pP_Items, pP_Sections, pP_Status, pP_Fix_Cd,
			pP_Edit_Desc, pP_Edit_Amt, pP_Option_YN, pP_Option_Desc, pP_Acc_Option, false)
		{
		}

		internal Parameter(
			string pP_Code, string pP_Items, string pP_Sections,
			string pP_Status, string pP_Fix_Cd, string pP_Edit_Desc, string pP_Edit_Amt,
			string pP_Option_YN, string pP_Option_Desc, string pP_Acc_Option, int pOrderField)
			: this(
			pP_Code, pP_Items, pP_Sections, pP_Status, pP_Fix_Cd,
			pP_Edit_Desc, pP_Edit_Amt, pP_Option_YN, pP_Option_Desc, pP_Acc_Option, false, pOrderField)
		{
		}

		internal Parameter(
			string pP_Code, string pP_Items, string pP_Sections,
			string pP_Status, string pP_Fix_Cd, string pP_Edit_Desc, string pP_Edit_Amt,
			string pP_Option_YN, string pP_Option_Desc, string pP_Acc_Option, bool pParticColumn)
			: this(
			pP_Code, pP_Items, pP_Sections, pP_Status, pP_Fix_Cd,
			pP_Edit_Desc, pP_Edit_Amt, pP_Option_YN, pP_Option_Desc, pP_Acc_Option, pParticColumn, 0)
		{
		}

		internal Parameter(
			string pP_Code, string pP_Items, string pP_Sections,
			string pP_Status, string pP_Fix_Cd, string pP_Edit_Desc, string pP_Edit_Amt,
			string pP_Option_YN, string pP_Option_Desc, string pP_Acc_Option, bool pParticColumn, int pOrderField)
		{
			// Plain field copies with no validation; null arguments are stored as null, which
			// AmountIsReadonly and the option-string helpers below treat specially.
			mP_Code = pP_Code;
			mP_Items = pP_Items;
			mP_Sections = pP_Sections;
			mP_Status = pP_Status;
			mP_Fix_Cd = pP_Fix_Cd;
			mP_Edit_Desc = pP_Edit_Desc;
			mP_Edit_Amt = pP_Edit_Amt;
			mP_Option_YN = pP_Option_YN;
			mP_Option_Desc = pP_Option_Desc;
			mP_Acc_Option = pP_Acc_Option;
			mParticColumn = pParticColumn;
			mOrderField = pOrderField;
		}
		#endregion

		#region iParameterObject members
		[Data(20, NullValue = ""),
		TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never),
		MysqlPrimaryKeyColumn(NotNull = true) ]
		public string P_Code { get { return mP_Code; } set { mP_Code = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Items { get { return mP_Items; } set { mP_Items = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Sections { get { return mP_Sections; } set { mP_Sections = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Status { get { return mP_Status; } set { mP_Status = value; } }

		[Data(20, NullValue = ""),
		TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never),
		MysqlColumn(Unique = true) ]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Edit_Desc { get { return mP_Edit_Desc; } set { mP_Edit_Desc = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Edit_Amt { get { return mP_Edit_Amt; } set { mP_Edit_Amt = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Option_YN { get { return mP_Option_YN; } set { mP_Option_YN = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Option_Desc { get { return mP_Option_Desc; } set { mP_Option_Desc = value; } }

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
			ControlUpdateMode = ControlUpdateMode.Never) ]
		public string P_Acc_Option { get { return mP_Acc_Option; } set { mP_Acc_Option = value; } }

		/// <summary>
		/// ParticColumn, OrderField and DgvcWidth are plain holders; OrderField is the key used by
		/// ParamColl.SortByOrderField.
		/// </summary>
		public bool ParticColumn { get { return mParticColumn; } set { mParticColumn = value; } }
		public int OrderField { get { return mOrderField; } set { mOrderField = value; } }
		public int DgvcWidth { get { return mDgvcWidth; } set { mDgvcWidth = value; } }

		private string mCodeForIT = string.Empty;
		public string CodeForIT { get { return mCodeForIT; } set { mCodeForIT = value; } }

		[Data(15, Decimals = 2, NullValue = 0d)]
		public double P_Amount
		{
			get { return mAmount; }
			// The event fires only when the stored value actually differs, by exact double
			// comparison, so assigning the same amount again raises nothing.
			set
			{
				if (mAmount != value)
				{
					mAmount = value;
					RaisePAmtChangedEvent();
				}
			}
		}

		public event EventHandler P_AmountChanged
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls on one parameter are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { mChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { mChangedHandler -= value; }
		}
		protected void RaisePAmtChangedEvent()
		{
			if (mChangedHandler != null)
			{
				mChangedHandler(this, new EventArgs());
			}
		}

		/// <summary>
		/// -1 is the starting value until a caller assigns a counter.
		/// </summary>
		private int mPCtr = -1;
		public int P_Ctr { get { return mPCtr; } set { mPCtr = value; } }

		private string mPgHelp = string.Empty;
		public string PgHelp { get { return mPgHelp; } set { mPgHelp = value; } }
		#endregion
		/// <summary>
		/// Returns true when P_Status has no content, so the parameter applies to every status;
		/// otherwise pCurrStatus must occur as a substring of P_Status. Example: P_Status "AB" with
		/// current "B" gives IndexOf 1, so true; with "C" it gives -1, so false.
		/// </summary>
		public bool IsApplicableToStatus(string pCurrStatus)
		{
			bool lAllStatus = UtilsString.HasContent(P_Status);
			bool lHaveCurrStatus = UtilsString.HasContent(pCurrStatus);
			return !lAllStatus || P_Status.IndexOf(pCurrStatus) > -1;
		}
		public bool AmountIsReadonly
		{
			// Only a null or the exact string "N" makes the amount read-only; any other text,
			// including "n" or empty, leaves it editable.
			get { return P_Edit_Amt == null || P_Edit_Amt.Equals("N"); }
		}

		public bool IsDataGrid
		{ get { return P_Option_Desc != null && P_Option_Desc.StartsWith(DataGridPrefix); } }

		public string DataGridConfig
		{
			get
			{
				string lResult = null;
				if (P_Option_Desc != null)
				{
					// Only the segment after the first separator is returned; with no separator
					// there is a single segment and the result is null, as it is for a null option
					// string.
					string[] lSM1Config = P_Option_Desc.Split(DataGridConfigSeparatorArray);
					if (lSM1Config.Length > 1)
					{
						lResult = lSM1Config[1];
					}
				}
				return lResult;
			}
		}

		public bool IsPropertyGrid
		{
			get { return P_Option_Desc != null && P_Option_Desc.StartsWith(PropertyGridPrefix); }
		}

		public Parameter[] SubParams
		{
			// Looks up the shared master list for codes that start with this code and are exactly
			// two characters longer. Example: P_Code "0102" matches "010201" but neither "0102"
			// itself nor "01020101".
			get { return MasterParams.Instance[P_Code, P_Code.Length + 2]; }
		}

		/// <summary>
		/// Both helpers parse P_Option_Desc anew on each call; the object overload only supplies
		/// its runtime type.
		/// </summary>
		public SubParamDetails GetSubParamData(object pObj)
		{
			return new SubParamDetails(P_Option_Desc, pObj);
		}

		public SubParamDetails GetSubParamDetails(Type pType)
		{
			return new SubParamDetails(P_Option_Desc, pType);
		}
	}

	/// <summary>
	/// Holds the parsed form of a sub-parameter option string: width, bound property name and, when
	/// flagged, a fixed list of values with matching display texts.
	/// </summary>
	public class SubParamDetails
	{
		private int mWidth;
		private string mFieldName;
		private System.Reflection.PropertyInfo mProp;
		private bool mValuesAreFixed;
		private object[] mFixedValues = new object[0];
		private string[] mDisplayValues = new string[0];

		/// <param name="pOptionsDesc">Split string's index-0 is expected be convertable to <see cref="int"/>.</param>
		internal SubParamDetails(string pOptionsDesc, object pBaseObject)
			: this(pOptionsDesc, pBaseObject.GetType())
		{
		}

		/// <summary>
		/// Segments are read by position: 0 is a width parsed as int, 1 is a property name on
		/// pBaseType, 2 is "F" for a fixed list, 3 holds the values and 4 the optional display
		/// texts. A null string leaves width 0, a null property and empty value arrays.
		/// </summary>
		internal SubParamDetails(string pOptionsDesc, Type pBaseType)
		{
			if (pOptionsDesc != null)
			{
				string[] lSPConfigs = pOptionsDesc.Split(Parameter.SubParamConfigSeparatorArray);
				if (lSPConfigs.Length > 0)
				{
					mWidth = int.Parse(lSPConfigs[0]);
					mFieldName = lSPConfigs[1];
					// GetProperty returns null when the name matches no public property; ValueType
					// and GetDgvc then cannot work.
					mProp = pBaseType.GetProperty(mFieldName);

					if (lSPConfigs.Length > 2)
					{
						mValuesAreFixed = lSPConfigs[2].Equals("F");
						if (mValuesAreFixed)
						{
							string[] lFixedValuesStrings =
								lSPConfigs[3].Split(Parameter.SubParamValuesSeparatorArray);
							mFixedValues = new object[lFixedValuesStrings.Length];
							for (int ctr = 0; ctr < lFixedValuesStrings.Length; ctr++)
							{
								// Each value is converted to the bound property's type, so later
								// equality checks in DisplayValueFor compare values of that type.
								// Example: for an int property, value texts "1" and "2" become
								// boxed ints 1 and 2.
								mFixedValues[ctr] = Convert.ChangeType(lFixedValuesStrings[ctr], mProp.PropertyType);
							}
							if (lSPConfigs.Length > 4)
							{
								mDisplayValues =
									lSPConfigs[4].Split(Parameter.SubParamValuesSeparatorArray);
							}
							// Display texts are used only when their count equals the value count;
							// otherwise each value's ToString is used. Example: two values with
							// one display text, or with no fifth segment, give display texts "1"
							// and "2".
							if (mDisplayValues.Length != mFixedValues.Length)
							{
								List<string> lDisplayValues = new List<string>();
								foreach (object lFixedValue in mFixedValues)
								{
									lDisplayValues.Add(lFixedValue.ToString());
								}
								mDisplayValues = lDisplayValues.ToArray();
							}
						}
					}
				}
			}
		}

		public int Width { get { return mWidth; } }
		public string FieldName { get { return mFieldName; } }
		public PropertyInfo ValueProperty { get { return mProp; } }
		public Type ValueType { get { return mProp.PropertyType; } }
		public bool ValuesAreFixed { get { return mValuesAreFixed; } }
		public object[] FixedValues { get { return mFixedValues; } }
		public string[] DisplayValues { get { return mDisplayValues; } }

		/// <summary>
		/// Linear search with object.Equals, returning the display text at the same index, or
		/// string.Empty when nothing matches. A boxed value of another type does not match, e.g. a
		/// long 1 against the stored int 1.
		/// </summary>
		public string DisplayValueFor(object pValue)
		{
			string lDisplayValue = string.Empty;
			for (int ctr = 0; ctr < mFixedValues.Length; ctr++)
			{
				if ( object.Equals(pValue, mFixedValues[ctr]) )
				{
					lDisplayValue = mDisplayValues[ctr];
					break;
				}
			}
			return lDisplayValue;
		}

		/// <summary>
		/// Fixed lists become a combo column fed with display/value pairs; free values become a
		/// text column whose input length is capped by Width when it is non-zero. Both paths bind
		/// to the resolved property, so the option string must have named an existing property.
		/// </summary>
		public DataGridViewColumn GetDgvc()
		{
			DataGridViewColumn lResult = null;
			if (ValuesAreFixed)
			{
				DataGridViewComboBoxColumn lDgvc = new DataGridViewComboBoxColumn();
				lResult = lDgvc;
				ListControlItem.AssignListToDgvcCombo(lDgvc,
					UtilsMain.StringPairs(
					DisplayValues, FixedValues, false, null));
			}
			else
			{
				DataGridViewTextBoxColumn lDgvc = new DataGridViewTextBoxColumn();
				lResult = lDgvc;
				if (Width != 0) { lDgvc.MaxInputLength = Width; }
			}
			lResult.ValueType = ValueType;
			lResult.DataPropertyName = ValueProperty.Name;
			return lResult;
		}
	}

	/// <summary>
	/// List of parameters with lookups by fix code, by code prefix and by code length.
	/// </summary>
	public class ParamColl : List<Parameter>
	{
		/// <summary>
		/// Returns the first item whose P_Fix_Cd equals pFixCd, or null; pFixCd itself must not be
		/// null because Equals is called on it.
		/// </summary>
		public Parameter GetByPFixCd(string pFixCd)
		{
			Parameter lResult = null;
			foreach (Parameter item in this)
			{
				if (pFixCd.Equals(item.P_Fix_Cd))
				{
					lResult = item;
					break;
				}
			}
			return lResult;
		}

		/// <summary>
		/// Prefix match on P_Code at any depth; an empty filter returns every item. Results are a
		/// new array in list order.
		/// </summary>
		public Parameter[] this[string lFilter]
		{
			get
			{
				List<Parameter> lResults = new List<Parameter>();
				foreach (Parameter item in this)
				{
					if (item.P_Code.StartsWith(lFilter))
					{
						lResults.Add(item);
					}
				}
				return lResults.ToArray();
			}
		}

		/// <summary>
		/// Combines prefix and exact total length, which is how one level of children is selected,
		/// as SubParams does.
		/// </summary>
		public Parameter[] this[string lFilter, int lLength]
		{
			get
			{
				List<Parameter> lResults = new List<Parameter>();
				foreach (Parameter item in this)
				{
					if (item.P_Code.StartsWith(lFilter) && item.P_Code.Length == lLength)
					{
						lResults.Add(item);
					}
				}
				return lResults.ToArray();
			}
		}

		/// <summary>
		/// Keeps items whose P_Acc_Option is not null; empty strings pass, so parameters made by
		/// the shorter constructors are included.
		/// </summary>
		public Parameter[] FilterByAccOptions()
		{
			List<Parameter> lResults = new List<Parameter>();
			foreach (Parameter item in this)
			{
				if (item.P_Acc_Option != null) { lResults.Add(item); }
			}
			return lResults.ToArray();
		}

		public void SortByPCode()
		{
			// String.CompareTo is culture-sensitive, and List.Sort is not stable, so items with
			// equal keys can come out in any order.
			this.Sort(this.SortByPCode);
		}

		private int SortByPCode(Parameter lFirst, Parameter lSecond)
		{
			return lFirst.P_Code.CompareTo(lSecond.P_Code);
		}

		public void SortByOrderField()
		{
			this.Sort(this.SortByOrderField);
		}

		/// <summary>
		/// Parameters left at the default OrderField 0 compare equal, and their relative order
		/// after sorting is not fixed.
		/// </summary>
		private int SortByOrderField(Parameter lFirst, Parameter lSecond)
		{
			return lFirst.OrderField.CompareTo(lSecond.OrderField);
		}
	}

	/// <summary>
	/// Process-wide list created once from Parameter.MasterData when the static field is
	/// initialized; it shares the same Parameter objects, so edits to them are seen through
	/// Instance.
	/// </summary>
	public class MasterParams : ParamColl
	{
		public new static MasterParams Instance { get { return sInstance; } }

		protected static MasterParams sInstance = new MasterParams();
		/// <summary>
		/// Protected so that the only instance comes from the static field, although subclasses can
		/// still create more.
		/// </summary>
		protected MasterParams()
		{
			this.AddRange(Parameter.MasterData);
		}
	}

	public class LstPrmObjs : List<iParameterObject>
	{
		/// <summary>
		/// Returns a new list of items whose P_Fix_Cd equals pFixCd, empty when none match; each
		/// item's P_Fix_Cd must be non-null because Equals is called on it.
		/// </summary>
		public LstPrmObjs this[string pFixCd]
		{
			get
			{
				LstPrmObjs lResult = new LstPrmObjs();
				foreach (iParameterObject item in this)
				{
					if (item.P_Fix_Cd.Equals(pFixCd))
					{
						lResult.Add(item);
					}
				}
				return lResult;
			}
		}
	}

	/// <summary>
	/// Marks a property as a grid column; the constructor arguments are the config tags under which
	/// the column is shown, and a Width of -1 means no width is set.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ParamDataColumnAttribute : Attribute
	{
		public static Type Type { get { return sType; } } private static Type sType = typeof(ParamDataColumnAttribute);

		private string[] mConfigs = new string[0];
		private int mWidth = -1;
		private string mHeader = string.Empty;
		private string mFormat = string.Empty;
		private string mAlignment = string.Empty;
		private string mFont = string.Empty;
		private bool mShowParticList;

		public ParamDataColumnAttribute(params string[] pConfigs) { mConfigs = pConfigs; }

		public string[] Configs { get { return mConfigs; } }
		public int Width { get { return mWidth; } set { mWidth = value; } }
		public string Header { get { return mHeader; } set { mHeader = value; } }
		public string Format { get { return mFormat; } set { mFormat = value; } }
		public string Alignment { get { return mAlignment; } set { mAlignment = value; } }
		public string Font { get { return mFont; } set { mFont = value; } }
		public bool ShowParticList { get { return mShowParticList; } set { mShowParticList = value; } }
	}

	public class ParamDataColumn
	{
		private PropertyInfo mProp;
		private ParamDataColumnAttribute mAttr;

		public ParamDataColumn(PropertyInfo pProp, ParamDataColumnAttribute pAttr)
		{ mProp = pProp; mAttr = pAttr; }

		public PropertyInfo Property { get { return mProp; } }
		public ParamDataColumnAttribute ParamDataColumnAttr { get { return mAttr; } }
		public string Name { get { return mProp.Name; } }

		/// <summary>
		/// Name and DataPropertyName are both set to the property name, which is how SetGridColumns
		/// later finds this column in a grid.
		/// </summary>
		public DataGridViewTextBoxColumn GetColumn()
		{
			DataGridViewTextBoxColumn lResult
				= new DataGridViewTextBoxColumn();
			lResult.HeaderText = mAttr.Header;
			if (mAttr.Width != -1) { lResult.Width = mAttr.Width; }
			lResult.Name = mProp.Name;
			lResult.DataPropertyName = mProp.Name;
			return lResult;
		}

		/// <summary>
		/// Exact, case-sensitive match of pConfig against the attribute's tag list.
		/// </summary>
		public bool HasConfig(string pConfig)
		{
			bool lResult = false;
			foreach (string item in mAttr.Configs)
			{
				if (pConfig.Equals(item))
				{
					lResult = true;
					break;
				}
			}
			return lResult;
		}
	}

	public class ParamDataColumns : List<ParamDataColumn>
	{
		private Type mType;
		private string mParticColumnName;

		public string ParticColumnName { get { return mParticColumnName; } }

		/// <summary>
		/// Each public property carrying the attribute adds one entry; if several are flagged
		/// ShowParticList, the last one seen wins, and reflection does not promise property order.
		/// </summary>
		public ParamDataColumns(Type pType)
		{
			PropertyInfo[] lProps = pType.GetProperties();
			ParamDataColumnAttribute lPDCAttr;
			ParamDataColumn lPDC;
			foreach (PropertyInfo lProp in lProps)
			{
				lPDCAttr = (ParamDataColumnAttribute)
					abstraction.tattva.Utilities.AttributeExtract(lProp, ParamDataColumnAttribute.Type, true);
				if (lPDCAttr != null)
				{
					lPDC = new ParamDataColumn(lProp, lPDCAttr);
					this.Add(lPDC);
					if (lPDCAttr.ShowParticList)
					{
						mParticColumnName = lPDC.Name;
					}
				}
			}
		}

		public List<DataGridViewTextBoxColumn> GetColumns()
		{
			List<DataGridViewTextBoxColumn> lResult = new List<DataGridViewTextBoxColumn>();
			foreach (ParamDataColumn item in this)
			{
				lResult.Add(item.GetColumn());
			}
			return lResult;
		}

		/// <summary>
		/// A non-null config hides every column, then shows those whose ParamDataColumn lists that
		/// tag; grid columns with no matching entry stay hidden. A null config shows every column.
		/// </summary>
		public void SetGridColumns(string pConfig, DataGridViewColumnCollection pColumns)
		{
			if (pConfig != null)
			{
				foreach (DataGridViewColumn lDgvc in pColumns)
				{ lDgvc.Visible = false; }

				DataGridViewColumn lColumn;
				foreach (ParamDataColumn lPGC in this)
				{
					lColumn = pColumns[lPGC.Name];
					if (lColumn != null && lPGC.HasConfig(pConfig))
					{
						lColumn.Visible = true;
					}
				}
			} else {
				foreach (DataGridViewColumn lDgvcColumn in pColumns)
				{
					lDgvcColumn.Visible = true;
				}
			}
		}
	}

	/// <summary>
	/// AllowMultiple lets one property carry several of these, one per config, each with its own
	/// width, header and format.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class NpcColAttribute : Attribute
	{
		public static Type Type { get { return sType; } } private static Type sType = typeof(NpcColAttribute);

		private string mConfig = string.Empty;
		private int mWidth = -1;
		private string mHeader = string.Empty;
		private string mFormat = string.Empty;
		/// <summary>
		/// Alignment defaults to MiddleLeft, and GetColumn always applies it.
		/// </summary>
		private DataGridViewContentAlignment mAlignment
			= DataGridViewContentAlignment.MiddleLeft;
		private string mFont = string.Empty;
		private bool mShowParticList;

		public NpcColAttribute(string pConfig) { mConfig = pConfig; }

		public string Config { get { return mConfig; } }
		public int Width { get { return mWidth; } set { mWidth = value; } }
		public string Header { get { return mHeader; } set { mHeader = value; } }
		public string Format { get { return mFormat; } set { mFormat = value; } }
		public DataGridViewContentAlignment Alignment
		{ get { return mAlignment; } set { mAlignment = value; } }
		public string Font { get { return mFont; } set { mFont = value; } }
		public bool ShowParticList { get { return mShowParticList; } set { mShowParticList = value; } }
	}

	public class NpcCol
	{
		private PropertyInfo mProp;
		private NpcColAttribute mAttr;

		public NpcCol(PropertyInfo pProp, NpcColAttribute pAttr)
		{ mProp = pProp; mAttr = pAttr; }

		public PropertyInfo Property { get { return mProp; } }
		public NpcColAttribute NpcColAttr { get { return mAttr; } }
		public string Name { get { return mProp.Name; } }

		/// <summary>
		/// Unlike ParamDataColumn, this applies the format when it has content and always applies
		/// the alignment.
		/// </summary>
		public DataGridViewTextBoxColumn GetColumn()
		{
			DataGridViewTextBoxColumn lResult = new DataGridViewTextBoxColumn();
			lResult.HeaderText = mAttr.Header;
			if (mAttr.Width != -1) { lResult.Width = mAttr.Width; }
			if (UtilsString.HasContent(mAttr.Format))
			{ lResult.DefaultCellStyle.Format = mAttr.Format; }
			lResult.DefaultCellStyle.Alignment = mAttr.Alignment;
			lResult.Name = mProp.Name;
			lResult.DataPropertyName = mProp.Name;
			return lResult;
		}

		public bool HasConfig(string pConfig)
		{ return mAttr.Config.Equals(pConfig); }
	}

	public class NpcCols : List<NpcCol>
	{
		private Type mType;
		private string mParticColumnName;

		public string ParticColumnName { get { return mParticColumnName; } }

		/// <summary>
		/// Each attribute on a property becomes its own entry, so one property can yield several
		/// entries sharing a Name but differing by config; the last ShowParticList entry gives
		/// ParticColumnName.
		/// </summary>
		public NpcCols(Type pType)
		{
			PropertyInfo[] lProps = pType.GetProperties();
			NpcColAttribute[] lColAttrs;
			NpcCol lNpcCol;
			foreach (PropertyInfo lProp in lProps)
			{
				lColAttrs = (NpcColAttribute[])
					Attribute.GetCustomAttributes(lProp, NpcColAttribute.Type);
				if (lColAttrs != null && lColAttrs.Length > 0)
				{
					foreach (NpcColAttribute item in lColAttrs)
					{
						lNpcCol = new NpcCol(lProp, item);
						Add(lNpcCol);
						if (item.ShowParticList)
						{
							mParticColumnName = lNpcCol.Name;
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps entries whose Config is null or equals pConfig, so a null-config attribute appears
		/// under every config. pParticColumn is replaced only when a kept entry has ShowParticList,
		/// else the caller's value stays. Example: a property with configs "A" and "B" gives one
		/// column for "B".
		/// </summary>
		public List<DataGridViewTextBoxColumn> GetColumns(
			string pConfig, ref DataGridViewColumn pParticColumn)
		{
			List<DataGridViewTextBoxColumn> lResult
				= new List<DataGridViewTextBoxColumn>();
			DataGridViewTextBoxColumn lDgvc;
			foreach (NpcCol item in this)
			{
				if (item.NpcColAttr.Config == null
					|| item.NpcColAttr.Config.Equals(pConfig))
				{
					lDgvc = item.GetColumn();
					if (item.NpcColAttr.ShowParticList) { pParticColumn = lDgvc; }
					lResult.Add(lDgvc);
				}
			}
			return lResult;
		}
	}
}
