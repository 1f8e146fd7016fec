/*
 * Pairs a ContainsAttribute with the property it marks, creating a BindingForm for the property's
 * type at construction, and reads the contained object from a parent.
 */
using System;
using System.Reflection;

namespace abstraction.tattva.winforms
{
	public class ContainedItem
	{
		private ContainsAttribute mContAttr;
		private PropertyInfo mProp;
		private BindingForm mForm;

		public ContainedItem(ContainsAttribute pContAttr, PropertyInfo pProp)
		{
			mContAttr = pContAttr;
			mProp = pProp;
			mForm = BindingForm.Instantiate(mProp.PropertyType);
		}
		public ContainsAttribute ContAttr
		{
			get { return mContAttr; }
		}
		public System.Reflection.PropertyInfo PropertyInfo
		{
			get { return mProp; }
		}
		public BindingForm Form
		{
			get { return mForm; }
		}
		public Object GetObject( Object pParentObj)
		{
			// GetGetMethod returns only a public getter.
			return mProp.GetGetMethod().Invoke(pParentObj, new object[] { });
		}
	}
}
