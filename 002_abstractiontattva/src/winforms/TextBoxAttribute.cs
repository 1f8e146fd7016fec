/*
 * Marks a property for binding to a text box, by default through its Text property, and sets the
 * box's length limit and password character from the data attribute.
 */
using System;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
	/// <summary>
	/// Atributo necesario para asignar una propiedad a un TextBox
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class TextBoxAttribute : FormControlAttribute
	{
		#region Variables privadas
		private char mPwdChar;
		#endregion

		#region Constructors
		//Necesario para la reflexion
		public TextBoxAttribute() : this("Text") { }

		public TextBoxAttribute( String pControlProp) : base(pControlProp) { }

		public TextBoxAttribute( DataSourceUpdateMode pSourceMode) : this() { DataSourceUpdateMode = pSourceMode; }

		public TextBoxAttribute( DataSourceUpdateMode pSourceMode, ControlUpdateMode pControlMode) : this(pSourceMode) { ControlUpdateMode = pControlMode; }
		#endregion

		#region Miembros
		public override String NamePrefix
		{
			get{return "tb";}
		}

		public char PasswordChar
		{
			get {return mPwdChar; }
			set { mPwdChar = value; }
		}

		public override void SetDataAttributes(DataAttribute pDataAttr, Control pControl)
		{
			// Throws InvalidCastException if the control is not a TextBox.
			TextBox txtBox = (TextBox) pControl;
			if (pDataAttr != null && pDataAttr.Length > 0)
			{
				// One extra character is allowed when decimals exist, for the separator: Length 8
				// with Decimals 2 gives MaxLength 9; a missing or zero length leaves MaxLength as
				// it is.
				txtBox.MaxLength = pDataAttr.Length + (pDataAttr.Decimals <= 0 ? 0 : 1 );
			}
			txtBox.PasswordChar = this.PasswordChar;
		}
		#endregion
	}
}
