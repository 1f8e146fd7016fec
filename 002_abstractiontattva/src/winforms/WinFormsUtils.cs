/*
 * Helpers that locate WinForms controls by name and drive radio groups and grid columns from
 * reflected attributes. FindControl underlies the rest: the radio helpers look up a group box
 * named gbx plus the property name, then radio buttons named rb plus property plus suffix inside
 * it. The grid helpers pick, for each property, the first DataGridViewColumnAttribute whose
 * TableStyle matches, then build columns from them or filter items by the attributes' invalid
 * values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
	/// <summary>
	/// Utility class for Winforms
	/// </summary>
	public static class WinFormsUtils
	{
		/// <summary>
		/// Find a control inside of container control
		/// </summary>
		/// <param name="pControlName">Name of the control to find</param>
		/// <param name="pHostControl">Base control</param>
		/// <returns>Control if found</returns>
		public static Control FindControl( string pControlName, Control pHostControl)
		{
			Utilities.CheckNullArgument(pControlName, "pControlName");
			Utilities.CheckNullArgument(pHostControl, "pHostControl");

			Control ctrl = null;
			// Depth-first search that checks the host before its children, so a host with the
			// wanted name is returned at once and, among descendants, the first match in Controls
			// order wins.
			if (pHostControl.Name.Equals(pControlName))
				ctrl = pHostControl;
			else
			{
				foreach( Control control in pHostControl.Controls)
				{
					ctrl = WinFormsUtils.FindControl(pControlName, control);
					if (ctrl != null)
						break;
				}
			}

			return ctrl;
		}

		public static void AssignRadioTags( Control pBaseControl, string pPropName, string[] pNameSuffix, Array pTagObjects)
		{
			String gbName = "gbx" + pPropName;
			Control gbControl = WinFormsUtils.FindControl(gbName, pBaseControl);

			if (gbControl != null)
			{
				for (int ndx = 0; ndx < pNameSuffix.Length; ndx++)
				{
					String rbName = "rb" + pPropName + pNameSuffix[ndx];
					// The cast throws if a control with that name is not a RadioButton.
					RadioButton rb = (RadioButton) WinFormsUtils.FindControl(rbName, gbControl);
					if (rb != null)
					{
						// Tags and suffixes pair by index, so pTagObjects needs at least as many
						// items as pNameSuffix; the group box's Tag mirrors the checked button's
						// tag.
						rb.Tag = pTagObjects.GetValue(ndx);
						if (rb.Checked)
						{
							gbControl.Tag = rb.Tag;
						}
					}
				}
			}
		}

		public static T GetCheckedRadioValue<T>( Control pBaseControl, string pPropName, string[] pNameSuffix )
		{
			// Returns default(T) when the group box is missing or no listed button is checked; the
			// cast fails if the checked button's Tag is not a T.
			T rv = default(T);
			String gbName = "gbx" + pPropName;
			Control gbControl = WinFormsUtils.FindControl(gbName, pBaseControl);

			if (gbControl != null)
			{
				for (int ndx = 0; ndx < pNameSuffix.Length; ndx++)
				{
					String rbName = "rb" +  pPropName + pNameSuffix[ndx];
					RadioButton rb = (RadioButton) WinFormsUtils.FindControl(rbName, gbControl);
					if (rb != null)
					{
						if (rb.Checked)
						{
							rv = (T) rb.Tag;
							break;
						}						
					}
				}
			}

			return rv;
		}


		public static DataGridViewColumn[] CreateGridViewColumns( Type pType, string pTableStyle)
		{
			// Passes an empty combo dictionary and null display and value members.
			return CreateGridViewColumns(pType,pTableStyle, new Dictionary<string, Object>(), null, null);
		}
		
		
		/// <summary>
		/// Create gridview columns.
		/// </summary>
		/// <param name="dicCmbList">Combobox</param>
		/// <param name="pValueProp">valueMember</param>
		/// <param name="pDisplayProp">displayMember</param>
		public static DataGridViewColumn[] CreateGridViewColumns( Type pType, string pTableStyle, Dictionary<string, Object> dicCmbList, string pDisplayProp, string pValueProp)
		{
			Utilities.CheckNullArgument(pType, "pType");
			Utilities.CheckNullArgument(pTableStyle, "pTableStyle");

			List<DataGridViewColumn> colList = new List<DataGridViewColumn>();

			PropertyInfo[] props = pType.GetProperties();
			
			List<DgvcData> lstProps = new List<DgvcData>(); 
			
			DataGridViewColumnAttribute[] dgvcAttributes;

			foreach( PropertyInfo prop in props)
			{	
				dgvcAttributes = (DataGridViewColumnAttribute[])Attribute.GetCustomAttributes(prop, DataGridViewColumnAttribute.sType);
				
				if (dgvcAttributes != null && dgvcAttributes.Length > 0)
				{
					foreach (DataGridViewColumnAttribute dgvcAttr in dgvcAttributes)
					{
						if (dgvcAttr.TableStyle.Equals(pTableStyle))
						{
							lstProps.Add(new DgvcData(prop, dgvcAttr ));
							// Only the first attribute with the matching style counts for a
							// property.
							break;
						}
					}
				}
			}

			// Columns come out in DgvcData's own ordering, not in property order.
			lstProps.Sort();
			
			foreach( DgvcData dgvcdp in lstProps)
			{
				colList.Add(dgvcdp.CreateColumn( dicCmbList, pDisplayProp, pValueProp));
			}	

			return colList.ToArray();
		}

		
		public static T[] ValidateGridViewData<T>( IEnumerable<T> pItems, String pTableStyle, bool pCheckAnd)
		{
			Utilities.CheckNullArgument(pItems, "pItems");
			Utilities.CheckNullArgument(pTableStyle, "pTableStyle");

			List<DgvcData> lstProps = new List<DgvcData>(); 

			PropertyInfo[] props = typeof(T).GetProperties();
			DataGridViewColumnAttribute[] dgvcAttributes;

			foreach( PropertyInfo prop in props)
			{	
				dgvcAttributes = (DataGridViewColumnAttribute[])Attribute.GetCustomAttributes(prop, DataGridViewColumnAttribute.sType);
				
				if (dgvcAttributes != null && dgvcAttributes.Length > 0)
				{
					foreach (DataGridViewColumnAttribute dgvcAttr in dgvcAttributes)
					{
						// Only attributes flagged Validate take part.
						if (dgvcAttr.TableStyle.Equals(pTableStyle) && dgvcAttr.Validate)
						{
							lstProps.Add(new DgvcData(prop, dgvcAttr ));
							break;
						}
					}
				}
			}
			// pCheckAnd selects the rule: either every checked property must differ from its
			// invalid value, or at least one must.
			if (!pCheckAnd)
			{
				return ValidateGridViewDataOr<T>(pItems, lstProps);
			}
			else
			{
				return ValidateGridViewDataAnd<T>(pItems, lstProps);
			}
		}
		
		private static T[] ValidateGridViewDataAnd<T>( IEnumerable<T> pItems, List<DgvcData> lPropsList)
		{
			List<T> lstValidItems = new List<T>();

			bool validRecord ;
			object value;
		
			foreach( T item in pItems)	
			{
				validRecord = true;				
				
				foreach( DgvcData data in lPropsList)
				{
					value = data.mDgvProp.GetValue(item, null);
					// An item is rejected at its first property equal to the invalid value; with
					// no checked properties every item passes.
					if (Object.Equals(value, data.mDgvcAttr.InvalidValue ))
					{
						validRecord = false;
						break;
					}
				}

				if (validRecord)
					lstValidItems.Add(item);
			}

			return lstValidItems.ToArray();
		}

		private static T[] ValidateGridViewDataOr<T>( IEnumerable<T> pItems, List<DgvcData> lPropsList)
		{
			List<T> lstValidItems = new List<T>();

			bool validRecord;
			object value;
		
			foreach( T item in pItems)	
			{
				validRecord = false;			
				
				foreach( DgvcData data in lPropsList)
				{
					value = data.mDgvProp.GetValue(item, null);
					// An item is kept at its first property differing from the invalid value; with
					// no checked properties no item passes. Example: with invalid value 0 on A and
					// B, an item with A=0 and B=5 is kept here but dropped by the And rule.
					if (!Object.Equals(value, data.mDgvcAttr.InvalidValue ))
					{
						validRecord = true;
						break;
					}
				}

				if (validRecord)
					lstValidItems.Add(item);
			}

			return lstValidItems.ToArray();
		}
	}
}
