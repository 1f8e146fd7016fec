/*
 * Wraps an iOpenOffice host and reaches the office desktop through the host's xDesktop property.
 * The host must therefore have its UNO objects set before GetComponent is called.
 */
using System.Windows.Forms;
using abstraction.tattva.sql;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;

namespace abstraction.tattva.oo
{
    public class OpenOffice
    {
	public OpenOffice(iOpenOffice pOffice)
	{
	    mOffice = pOffice;
	}

	private iOpenOffice mOffice;
	public iOpenOffice Office
	{
	    get { return mOffice; }
	}

	/// <summary>
	/// Walks every component open on the desktop and casts each to a model. Each model's URL and
	/// load arguments are shown in message boxes, and the method then returns null.
	/// </summary>
	public XComponent GetComponent( string pComponentName )
	{
	    MessageBox.Show("finding " + pComponentName);
	    XEnumeration lXenum = ((XDesktop)Office.xDesktop).getComponents().createEnumeration();
	    MessageBox.Show("has components: " + lXenum.hasMoreElements());
	    while( lXenum.hasMoreElements() )
	    {
		uno.Any lAny = lXenum.nextElement();
		object lObj = (XComponent)lAny.Value;
		XModel lModel = (XModel)lObj;

		System.Text.StringBuilder lSb = new System.Text.StringBuilder();
		lSb.Append("Keys: " + lModel.getURL());

		foreach( PropertyValue lPV in (PropertyValue[])lModel.getArgs() )
		{
		    lSb.Append("\n" + lPV.Name + "[" + lPV.Value + "]");
		}

		MessageBox.Show(lSb.ToString());

	    }

	    return null;
	}
    }
}
