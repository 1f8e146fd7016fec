/*
 * Binds a property to a group of radio buttons inside a container control, and may be applied
 * several times to one property. SetDataAttributes hooks each direct RadioButton child of the
 * container. When a button becomes checked, its Tag is copied into the container's Tag, so the
 * container's Tag holds the selected value. The default constructor names Tag as the control
 * property.
 */
using System;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=true)]
    public class RadioButtonAttribute : FormControlAttribute
    {
        public RadioButtonAttribute() : this("Tag")
        { }

        public RadioButtonAttribute(string pControlProp)
            : base(pControlProp)
        { }

        public override string NamePrefix
        {
            get
            {
                return "gbx";
            }
        }

        public override void SetDataAttributes(DataAttribute pDataAttr, Control pControl)
        {
            foreach (Control lRb in pControl.Controls)
            {
                if (lRb is RadioButton)
                {
                    RadioButton lRadio = (RadioButton)lRb;
                    lRadio.CheckedChanged += new EventHandler(WriteRadioToContainer);
                }
            }
        }

        private static void WriteRadioToContainer(object pSender, EventArgs pEvent)
        {
            if (pSender is RadioButton)
            {
                RadioButton lRb = (RadioButton)pSender;
                // The button being unchecked also raises CheckedChanged, so only the newly checked
                // one writes its Tag.
                if (lRb.Checked)
                {
                    lRb.Parent.Tag = lRb.Tag;
                }
            }
        }
    }
}
