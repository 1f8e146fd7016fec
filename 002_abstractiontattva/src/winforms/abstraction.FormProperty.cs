/*
 * Links one attributed property to the control named by the attribute's prefix plus the property
 * name, so prefix tb and property Name give tbName. Each operation finds that control under a base
 * control with FindControl and does nothing when it is absent. Bind replaces any earlier binding
 * on the control property chosen by the attribute. The internal Set and Reset methods change a
 * live binding's update modes and then restore the attribute's values.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
namespace abstraction.tattva.winforms
{
	public class FormControl
	{
		private PropertyInfo mProp;
		private FormControlAttribute mControlAttr;
		private string mControlName;
		private DataAttribute mDataAttr;
		public FormControl( FormControlAttribute pControlAttr, PropertyInfo pProp)
		{
			Utilities.CheckNullArgument(pControlAttr, "pControlAttr");
			Utilities.CheckNullArgument(pProp, "pProp");

			mProp = pProp;
			mControlAttr = pControlAttr;
			mControlName = mControlAttr.NamePrefix + mProp.Name;
			// May be null, which Bind checks.
			mDataAttr = DataAttributeCache.Instantiate(pProp);
		}
		
		public String HelpKeyword
		{
			get 
			{ 
				if (mControlAttr.HelpKeyword == null)
				{
					// Without an explicit keyword the declaring type and property name are used,
					// such as Customer.Name.
					return mProp.DeclaringType.Name + "." + mProp.Name;
				} 
				return mControlAttr.HelpKeyword;
			}
		}
		
		public PropertyInfo Property
		{
			get { return mProp;	}
		}

		public String PropertyName
		{
			get { return this.Property.Name; }
		}
		
		public FormControlAttribute ControlAttr
		{
			get { return mControlAttr; }
		}
	
		public String ControlName
		{
			get { return mControlName; }
		}
		
		public DataAttribute DataAttribute
		{
			get { return mDataAttr; }
		}

		public virtual void Bind( Control pBaseControl, Object pObject)
		{
			Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
			Utilities.CheckNullArgument(pObject, "pObject");

			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				// Removes an earlier binding on the same control property first, since
				// DataBindings.Add throws when that property is already bound; the found control
				// is passed as base, and FindControl matches it by its own name.
				UnBind(ctrl);

				Binding bnd = ctrl.DataBindings.Add(this.ControlAttr.GetControlProperty(ctrl), pObject, Property.Name);
				
				bnd.ControlUpdateMode = this.ControlAttr.ControlUpdateMode;
				bnd.DataSourceUpdateMode = ControlAttr.DataSourceUpdateMode;
				
				if (mDataAttr != null)
				{
					// Set on the control property when the source value is null or DBNull.
					bnd.NullValue = mDataAttr.NullValue;
				}
				if (ControlAttr.HelpFile != null)
				{	
					// Each call adds a new handler holding the help file and keyword.
					ctrl.HelpRequested += new HelpEventHandler(new HelpEventClass(this.ControlAttr.HelpFile, this.HelpKeyword).HelpRequested);
				}
					
			}
		}

		public void UnBind( Control pBaseControl )
		{
			// No hay forma de limpiar los atributos
			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				// DataBindings is indexed by control property name; a null result means nothing is
				// bound.
				Binding bnd = ctrl.DataBindings[this.ControlAttr.GetControlProperty(ctrl)];
				if (bnd != null)
				{
					ctrl.DataBindings.Remove(bnd);
				}
			}
		}
		
		public void SetDataAttributes( Control pBaseControl)
		{
			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				ControlAttr.SetDataAttributes( this.DataAttribute, ctrl);
			}
		}

		public void AddControlsChangedEvent( Control pBaseControl, EventHandler pEventHandler)
		{
			// Only attributes that allow it get a handler; removal below skips this check.
			if (ControlAttr.AddControlChangedEventHandler)
			{
				Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
				Utilities.CheckNullArgument(pEventHandler, "pEventHandler");

				Control pControl = WinFormsUtils.FindControl(ControlName, pBaseControl);

				if (pControl != null)
				{
					Type controlType = pControl.GetType();
					// The event name is the bound control property plus Changed, such as
					// TextChanged for Text; controls without that event are skipped.
					EventInfo eventInfo = controlType.GetEvent(ControlAttr.GetControlProperty(pControl) + "Changed");

					if (eventInfo != null)
					{
						eventInfo.AddEventHandler(pControl, pEventHandler );
					}
				}
			}
		}

		public void RemoveControlsChangedEvent( Control pBaseControl, EventHandler pEventHandler)
		{
			Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
			Utilities.CheckNullArgument(pEventHandler, "pEventHandler");

			Control pControl = WinFormsUtils.FindControl(ControlName, pBaseControl);

			if (pControl != null)
			{
				Type controlType = pControl.GetType();
				EventInfo eventInfo = controlType.GetEvent(ControlAttr.GetControlProperty(pControl) + "Changed");
				if (eventInfo != null)
				{
					eventInfo.RemoveEventHandler(pControl, pEventHandler );
				}
			}
		}
		
		internal void SetDataSourceUpdateMode( Control pBaseControl, DataSourceUpdateMode pMode)
		{
			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				Binding bnd = ctrl.DataBindings[this.ControlAttr.GetControlProperty(ctrl)];
				if (bnd != null)
				{
					// Overrides the attribute's mode until ResetDataSourceUpdateMode restores it.
					bnd.DataSourceUpdateMode = pMode;
				}
			}
		}

		internal void ResetDataSourceUpdateMode( Control pBaseControl )
		{

			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				Binding bnd = ctrl.DataBindings[this.ControlAttr.GetControlProperty(ctrl)];
				if (bnd != null)
				{
					bnd.DataSourceUpdateMode = this.ControlAttr.DataSourceUpdateMode;
				}
			}
		}

		internal void SetControlUpdateMode( Control pBaseControl, ControlUpdateMode pMode)
		{
			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				Binding bnd = ctrl.DataBindings[this.ControlAttr.GetControlProperty(ctrl)];
				if (bnd != null)
				{
					// Overrides the attribute's mode until ResetControlUpdateMode restores it.
					bnd.ControlUpdateMode = pMode;
				}
			}

		}

		internal void ResetControlUpdateMode( Control pBaseControl )
		{
			Control ctrl = WinFormsUtils.FindControl(ControlName, pBaseControl);
			if (ctrl != null)
			{
				Binding bnd = ctrl.DataBindings[this.ControlAttr.GetControlProperty(ctrl)];
				if (bnd != null)
				{
					bnd.ControlUpdateMode = this.ControlAttr.ControlUpdateMode;
				}
			}
	
		}
		
		/// <summary>
		/// Holds the help file and keyword so a HelpRequested handler can open the help file's
		/// keyword index for the control that raised the event.
		/// </summary>
		private class HelpEventClass
		{
			private String mHelpFile;
			private String mKeyword;
			
			public HelpEventClass( String pHelpFile, String pKeyword)
			{
				Utilities.CheckNullArgument(pHelpFile, "pHelpFile");
				mHelpFile = pHelpFile;
				// The keyword may be null; only the help file is required.
				mKeyword = pKeyword;
			}
			
			public void HelpRequested(Object sender, HelpEventArgs hlpevent)
			{
				Help.ShowHelp((Control)sender, mHelpFile, HelpNavigator.KeywordIndex, mKeyword);
			}
		}
	
	}
}
