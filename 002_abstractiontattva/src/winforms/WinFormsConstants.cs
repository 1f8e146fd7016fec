/*
 * Defines Windows Forms binding errors and string constants. The constants are control property
 * names used as binding targets and name prefixes that identify control kinds, such as tb for text
 * boxes and cbx for check boxes.
 */
namespace abstraction.tattva.winforms
{
	public enum WinFormsError
	{
		NotAControl,
		CannotBindObject,
		Unknown,
	}

	public static class WinFormsConstants
	{
	    /// <summary>
	    /// Control text.
	    /// </summary>
	    public const string Text = "Text";
	    /// <summary>
	    /// CheckBoxAttribute binds this property when it is given no other.
	    /// </summary>
	    public const string Checked = "Checked";
	    /// <summary>
	    /// The selected index of a control.
	    /// </summary>
	    public const string SelectedIndex = "SelectedIndex";
	    public const string SelectedValue = "SelectedValue";
	    public const string SelectedItem = "SelectedItem";
	    public const string Visible = "Visible";
	    public const string Enabled = "Enabled";
	    public const string Tag = "Tag";

	    /// <summary>
	    /// The default control prefix
	    /// </summary>
	    public const string TextBoxPrefix = "tb";

	    public const string ComboBoxPrefix = "cmb";

	    /// <summary>
	    /// CheckBoxAttribute returns this value as its NamePrefix.
	    /// </summary>
	    public const string CheckBoxPrefix = "cbx";

	    public const string LabelPrefix = "lbl";

	    public const string GroupBoxPrefix = "gbx";

        public const string PanelPrefix = "pnl";

	    public const string RadioButtonPrefix = "rb";

	    public const string Changed = "Changed";
	}
}
