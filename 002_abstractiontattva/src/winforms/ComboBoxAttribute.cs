using System;
using System.Windows.Forms;
namespace abstraction.tattva.winforms
{

    /// <summary>
    /// An attribute to set the value of a <see cref="ComboBox"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ComboBoxAttribute : FormControlAttribute
    {
	/// <summary>
	/// Default constructio sets the <see cref="ComboBox"/>
	/// ControlProperty to SelectedValue
	/// </summary>
	public ComboBoxAttribute() : this("SelectedValue") {}
	/// <summary>
	/// Set the control property with this constructor.
	/// </summary>
	/// <param name="pControlProp"></param>
	public ComboBoxAttribute(string pControlProp) : base(pControlProp) {}

	/// <summary>
	/// Set the data source update mode with this constructor.
	/// </summary>
	public ComboBoxAttribute(DataSourceUpdateMode pSourceMode) : this() { DataSourceUpdateMode = pSourceMode; }
	/// <summary>
	/// Set both update modes with this constructor.
	/// </summary>
	public ComboBoxAttribute(DataSourceUpdateMode pSourceMode, ControlUpdateMode pControlMode) : this(pSourceMode) { ControlUpdateMode = pControlMode; }

	/// <summary>
	/// Returns the prefix for this <see cref="Control"/>'s name.
	/// </summary>
	public override string NamePrefix
	{
	    // Control names built from this attribute begin with "cmb".
	    get { return "cmb"; }
	}
	/// <summary>
	/// Sets no data attributes on the combo-box.
	/// </summary>
	/// <param name="pDataAttr"></param>
	/// <param name="pControl"></param>
	public override void SetDataAttributes( DataAttribute pDataAttr, Control pControl )
	{
	}

	/// <summary>
	/// Returns the control property to be set. Depends upon the <see cref="ComboBoxStyle"/>
	/// </summary>
	/// <param name="pControl">A combo-box instance</param>
	/// <returns>If <see cref="ComboBox.DropDownStyle"/> is <see cref="ComboBoxStyle.DropDownList"/>,
	/// then "SelectedValue", otherwise "Text"</returns>
	public override string GetControlProperty(Control pControl)
	{
	    ComboBox lCmb = (ComboBox)pControl;
	    string lControlProp = "SelectedValue";

	    switch( lCmb.DropDownStyle )
	    {
		case ComboBoxStyle.DropDown:
		case ComboBoxStyle.Simple:
		    lControlProp = "Text";
		    break;
		case ComboBoxStyle.DropDownList:
		default:
		    lControlProp = "SelectedValue";
		    break;

	    }

	    return lControlProp;
	}


    }
}
