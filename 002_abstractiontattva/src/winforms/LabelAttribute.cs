/*
 * Defines a repeatable property attribute that binds to a control's Text property unless another
 * control property is named. It supplies lbl as its name prefix. Its SetDataAttributes is empty,
 * so data attributes make no change to the control.
 */
namespace abstraction.tattva.winforms
{
    using System;
    using System.Windows.Forms;

    using TW = abstraction.tattva.winforms;


    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    internal class LabelAttribute : FormControlAttribute
    {
        public LabelAttribute()
            : this("Text")
        {
        }

        public LabelAttribute(String pControlProp)
            : base(pControlProp)
        {
        }

        public override String NamePrefix
        {
            get
            {
                return "lbl";
            }
        }

        public override void SetDataAttributes(DataAttribute pDataAttr, Control pControl)
        {
        }
    }
}
