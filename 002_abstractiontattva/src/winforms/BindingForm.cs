using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace abstraction.tattva.winforms
{
  /// <summary>
  /// One binding description per data type, cached so the property reflection runs once per type.
  /// </summary>
  public class BindingForm : ClassWithCaching<Type, BindingForm>
  {
    Type mType = null;

    public static BindingForm Instantiate(Type pType)
    {
      BindingForm lBindingForm = null;
      // The lookup and insert are not locked, so concurrent first use may build two instances; the
      // last one is cached.
      if (!sCache.TryGetValue(pType, out lBindingForm))
      {
        lBindingForm = new BindingForm(pType);
        sCache[pType] = lBindingForm;
      }

      return lBindingForm;
    }

    List<FormControl> mControls = new List<FormControl>();
    ContainsList mContainsList = new ContainsList();

    public BindingForm(Type pType)
    {
      Utilities.CheckNullArgument(pType, "pType");
      // Collect the attributes from the source.
      mType = pType;
      CollectProperties();
    }

    /// <summary>
    /// Collect the attributes into the internal array. 
    /// </summary>
    protected void CollectProperties()
    {
      PropertyInfo[] lProps = mType.GetProperties();
      foreach (PropertyInfo lProp in lProps)
      {
        SetFormControlAttributes(lProp);
      }
    }

    public List<FormControl> Controls
    {
      get { return mControls; }
    }

    /// <summary>
    /// Set the attributes for the property.
    /// </summary>
    /// <param name="pProp">The property info</param>
    protected void SetFormControlAttributes(PropertyInfo pProp)
    {
      // Get the list of attributes
      FormControlAttribute lTextAttribute;
      Attribute[] lTextAttributes = Attribute.GetCustomAttributes(pProp, FormControlAttribute.Type);
      if (lTextAttributes != null && lTextAttributes.Length > 0)
      {
        foreach (Attribute lAttr in lTextAttributes)
        {
          lTextAttribute = (FormControlAttribute)lAttr;
          // One property can feed several controls, one entry per attribute.
          mControls.Add(new FormControl(lTextAttribute, pProp));
        }

        return;
      }

      ContainsAttribute lContains = (ContainsAttribute)Attribute.GetCustomAttribute(pProp, ContainsAttribute.Type);
      if (lContains != null)
      {
        mContainsList.Add(new ContainedItem(lContains, pProp));
      }
    }

    /// <summary>
    /// Ensure the pObject is correct
    /// </summary>
    /// <param name="pObject"></param>
    protected void CheckObjectType(Object pObject)
    {
      if (!pObject.GetType().Equals(mType))
      {
        throw new WinFormsException(WinFormsError.CannotBindObject);
      }
    }

    /// <summary>
    /// Bind the Controls on pBaseControl to pObject. Recursive.
    /// </summary>
    /// <param name="pBaseControl">Hosting form</param>
    /// <param name="pObject">Object to bind to</param>
    public void Bind(Control pBaseControl, Object pObject)
    {
      Bind(pBaseControl, pObject, true);
    }

    /// <summary>
    /// Bind the Controls on pBaseControl to pObject. 
    /// </summary>
    /// <param name="pBaseControl">Hosting form</param>
    /// <param name="pObject">Object to bind to</param>
    /// <param name="pRecurse">Recurse into contained objects.</param>
    public void Bind(Control pBaseControl, Object pObject, bool pRecurse)
    {
      Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
      Utilities.CheckNullArgument(pObject, "pObject");
      CheckObjectType(pObject);

      // A failing control binding is shown in a message box and the rest still bind, so one bad
      // mapping does not stop the form.
      foreach (FormControl lControl in mControls)
      {
        try
        {
          lControl.Bind(pBaseControl, pObject);
        }
        catch (Exception e)
        {
          MessageBox.Show("BINDING ERROR: " + lControl.Property.Name + ": " + lControl.ControlName + "\n" + Utilities.ExceptionInfo(e));
        }
      }

      if (pRecurse)
      {
        Object lContainedObject;
        foreach (ContainedItem lContainedForm in mContainsList)
        {
          lContainedObject = lContainedForm.GetObject(pObject);
          // Null contained objects are skipped, leaving their controls unbound.
          if (lContainedObject != null)
          {
            lContainedForm.Form.Bind(pBaseControl, lContainedObject, pRecurse);
          }
        }
      }
    }

    /// <summary>
    /// pClear is only passed on to contained forms; the direct controls are unbound the same way
    /// either way.
    /// </summary>
    public void UnBind(Control pBaseControl, Boolean pClear)
    {
      Utilities.CheckNullArgument(pBaseControl,"pBaseControl");

      foreach (FormControl lControl in mControls)
      {
        lControl.UnBind(pBaseControl);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.UnBind(pBaseControl, pClear);
      }
    }

    public void SetDataAttributes(Control pBaseControl)
    {
      Utilities.CheckNullArgument(pBaseControl, "pBaseControl");

      foreach (FormControl lControl in mControls)
      {
        lControl.SetDataAttributes(pBaseControl);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.SetDataAttributes(pBaseControl);
      }
    }

    /// <summary>
    /// Write the values of the windows forms to the data object.
    /// </summary>
    /// <param name="pBaseControl">The window form which has the bound object.</param>
    public void WriteValue(Control pBaseControl, Object pBoundObj)
    {
      Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
      Utilities.CheckNullArgument(pBoundObj, "pBoundObj");
      CheckObjectType(pBoundObj);

      // Update the objects from the controls.
      BindingManagerBase lManager = pBaseControl.BindingContext[pBoundObj];

      if (lManager != null)
      {
        // Save the update modes
        Dictionary<Binding, ControlUpdateMode> lControlUpdateModes = new Dictionary<Binding, ControlUpdateMode>();
        Dictionary<Binding, DataSourceUpdateMode> lDataSourceUpdateModes = new Dictionary<Binding, DataSourceUpdateMode>();
        
        // Both update modes are set to Never during the write, so writing one binding does not
        // push values or refresh other controls mid-loop; the saved modes are restored afterwards.
        foreach (Binding lBinding in lManager.Bindings)
        {
          lControlUpdateModes[lBinding] = lBinding.ControlUpdateMode;
          lBinding.ControlUpdateMode = ControlUpdateMode.Never;

          lDataSourceUpdateModes[lBinding] = lBinding.DataSourceUpdateMode;
          lBinding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
        }

        foreach (Binding lBinding in lManager.Bindings)
        {
          lBinding.WriteValue();
        }

        // Restore the update modes
        foreach (Binding lBinding in lManager.Bindings)
        {
           // Restores each binding by its dictionary entry, which relies on the manager returning
           // the same Binding instances as before.
           lBinding.ControlUpdateMode = lControlUpdateModes[lBinding];
           lBinding.DataSourceUpdateMode = lDataSourceUpdateModes[lBinding];
        }
      }

      Object lContainedObject;
      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedObject = lContainedForm.GetObject(pBoundObj);
        
        if (lContainedObject != null)
        {
          lContainedForm.Form.WriteValue(pBaseControl, lContainedObject);
        }
      }
    }

    /// <summary>
    /// Read the values of the windows forms from the data object.
    /// </summary>
    /// <param name="pBaseControl">The window form which has the bound object.</param>
    public void ReadValue(Control pBaseControl, Object pBoundObj)
    {
      Utilities.CheckNullArgument(pBaseControl, "pBaseControl");
      Utilities.CheckNullArgument(pBoundObj, "pBoundObj");
      CheckObjectType(pBoundObj);

      // Update the controls from the objects.
      BindingManagerBase lManager = pBaseControl.BindingContext[pBoundObj];

      if (lManager != null)
      {
        foreach (Binding lBinding in lManager.Bindings)
        {
          lBinding.ReadValue();
        }
      }

      Object lContainedObject;
      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedObject = lContainedForm.GetObject(pBoundObj);
        if (lContainedObject != null)
        {
          lContainedForm.Form.ReadValue(pBaseControl, lContainedObject);
        }
      }
    }

    /// <summary>
    /// Add event handlers on controls so they can notify when changed.
    /// </summary>
    /// <param name="pBaseControl">Hosting form</param>
    /// <param name="pEventHandler">Event Handler</param>
    public void AddControlsChangedEvent(Control pBaseControl, EventHandler pEventHandler)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.AddControlsChangedEvent(pBaseControl, pEventHandler);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.AddControlsChangedEvent(pBaseControl, pEventHandler);
      }
    }

    /// <summary>
    /// Remove event handlers from controls so they will stop notifying
    /// </summary>
    /// <param name="pBaseControl">Hosting form</param>
    /// <param name="pEventHandler">Event Handler</param>
    public void RemoveControlsChangedEvent(Control pBaseControl, EventHandler pEventHandler)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.RemoveControlsChangedEvent(pBaseControl, pEventHandler);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.RemoveControlsChangedEvent(pBaseControl, pEventHandler);
      }
    }

    /// <summary>
    /// Set the DataSourceUpdateMode for bound controls.
    /// </summary>
    /// <param name="pBaseControl">The container window form</param>
    /// <param name="pMode">The data source update mode to use</param>
    public void SetDataSourceUpdateMode(Control pBaseControl, DataSourceUpdateMode pMode)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.SetDataSourceUpdateMode(pBaseControl, pMode);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.SetDataSourceUpdateMode(pBaseControl, pMode);
      }
    }

    /// <summary>
    /// Reset the DataSourceUpdateMode for bound controls.
    /// </summary>
    /// <param name="pBaseControl">The container window form</param>
    public void ResetDataSourceUpdateMode(Control pBaseControl)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.ResetDataSourceUpdateMode(pBaseControl);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.ResetDataSourceUpdateMode(pBaseControl);
      }
    }

    /// <summary>
    /// Set the ControlUpdateMode for bound controls.
    /// </summary>
    /// <param name="pBaseControl">The container window form</param>
    /// <param name="pMode">The control update mode to use</param>
    public void SetControlUpdateMode(Control pBaseControl, ControlUpdateMode pMode)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.SetControlUpdateMode(pBaseControl, pMode);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.SetControlUpdateMode(pBaseControl, pMode);
      }
    }

    /// <summary>
    /// Reset the ControlUpdateMode for bound controls.
    /// </summary>
    /// <param name="pBaseControl">The container window form</param>
    public void ResetControlUpdateMode(Control pBaseControl)
    {
      foreach (FormControl lControl in mControls)
      {
        lControl.ResetControlUpdateMode(pBaseControl);
      }

      foreach (ContainedItem lContainedForm in mContainsList)
      {
        lContainedForm.Form.ResetControlUpdateMode(pBaseControl);
      }
    }
  }
}
