/*
 * Binds a property to a check box control; several such attributes may sit on one property. By
 * default the bound control property is Checked and the control name prefix is cbx.
 * SetDataAttributes has an empty body, so no data attribute settings reach the control.
 */
using System;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
    //================================================================================ 
    // CheckBoxAttribute class
    //================================================================================ 
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=true)]
    public class CheckBoxAttribute : FormControlAttribute
    {
        /// <summary>
        /// With no argument, the attribute binds the control's Checked property.
        /// </summary>
        public CheckBoxAttribute()
            : this(WinFormsConstants.Checked)
        {
        }

        public CheckBoxAttribute(string pControlProp)
            : base(pControlProp)
        {
        }

        public override string NamePrefix
        {
            get
            {
                return WinFormsConstants.CheckBoxPrefix;
            }
        }

        public override void SetDataAttributes(DataAttribute pDataAttr, Control pControl)
        {
        }
    }
}
