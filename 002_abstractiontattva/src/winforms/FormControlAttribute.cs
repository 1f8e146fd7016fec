using System;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
    /// <summary>
    /// Base of the attributes that bind a property to a form control named NamePrefix + property name.
    /// </summary>
    public abstract class FormControlAttribute : TattvaAttribute
    {
        public static readonly Type Type = typeof(FormControlAttribute);

        private string mControlProperty;
        private DataSourceUpdateMode mDataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
        private ControlUpdateMode mControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
        private string mHelpFile;
        private string mHelpKeyword;
        private bool mAddControlChangedEventHandler = true;

        protected FormControlAttribute(string pControlProperty)
        {
            mControlProperty = pControlProperty;
        }

        /// <summary>
        /// Prefix of the names of the controls bound by this attribute.
        /// </summary>
        public abstract string NamePrefix { get; }

        /// <summary>
        /// Applies the data rules (length, password character) to the control.
        /// </summary>
        public abstract void SetDataAttributes(DataAttribute pDataAttr, Control pControl);

        /// <summary>
        /// The control property that is bound.
        /// </summary>
        public virtual string GetControlProperty(Control pControl)
        {
            return mControlProperty;
        }

        public DataSourceUpdateMode DataSourceUpdateMode
        {
            get { return mDataSourceUpdateMode; }
            set { mDataSourceUpdateMode = value; }
        }

        public ControlUpdateMode ControlUpdateMode
        {
            get { return mControlUpdateMode; }
            set { mControlUpdateMode = value; }
        }

        public string HelpFile
        {
            get { return mHelpFile; }
            set { mHelpFile = value; }
        }

        public string HelpKeyword
        {
            get { return mHelpKeyword; }
            set { mHelpKeyword = value; }
        }

        public bool AddControlChangedEventHandler
        {
            get { return mAddControlChangedEventHandler; }
            set { mAddControlChangedEventHandler = value; }
        }
    }
}
