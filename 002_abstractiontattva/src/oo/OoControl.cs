/*
 * Hosts a WebBrowser that shows an office document through a generated HTML page, and exposes the
 * office's UNO objects to callers. LoadFile writes a temporary page from a template that points at
 * the chosen file, then sends the browser to it. When the page finishes loading, the handler
 * bootstraps a UNO component context. Its property setter then fills in the service factory, the
 * desktop and the component loader, in that order. Only after that is the OpenOffice wrapper built
 * and ControlLoaded raised, so subscribers find these objects ready.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;

namespace abstraction.tattva.oo
{
    public class OoControl : UserControl, iOpenOffice
    {
	public OoControl()
	{
	    InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
	    if (disposing && components != null)
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	#region Component Designer generated code

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.WebBrowser browser;

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
	    this.browser = new System.Windows.Forms.WebBrowser();
	    this.SuspendLayout();
	    // 
	    // browser
	    // 
	    this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.browser.Location = new System.Drawing.Point(0, 0);
	    this.browser.MinimumSize = new System.Drawing.Size(20, 20);
	    this.browser.Name = "browser";
	    this.browser.Size = new System.Drawing.Size(155, 117);
	    this.browser.TabIndex = 0;
	    this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(DocCmpltdBrowser);
	    // 
	    // OoControl
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this.browser);
	    this.Name = "OoControl";
	    this.Size = new System.Drawing.Size(155, 117);
	    this.ResumeLayout(false);

	}

	#endregion

	private string mSrc = string.Empty;

	/// <summary>
	/// Names the page after the current tick count inside the configured temp folder, so repeated
	/// loads normally get separate files. Every occurrence of the two template placeholders is
	/// replaced, with the office home and with the source path.
	/// </summary>
	private void CreateLoadTempHtmlFile( string pSrc )
	{
	    FileInfo lFile;
	    lFile = new FileInfo( OoConfig.Instance.TempFolder.FullName + Path.DirectorySeparatorChar +
		    DateTime.Now.Ticks.ToString() + ".html");

	    StreamWriter lWriter = null;
	    try
	    {
		lWriter = new StreamWriter(lFile.OpenWrite());

		StringBuilder lBuilder = new StringBuilder(OoResources.oo_template);

		lBuilder.Replace(OoConfig.Instance.OoHomeVar, OoConfig.Instance.Home);
		lBuilder.Replace(OoConfig.Instance.OoSrcVar, pSrc);
		lWriter.Write(lBuilder.ToString());
	    }
	    finally
	    {
		// Errors from flushing or closing are swallowed, so a successful write still leads to
		// navigation. If the write itself throws, the exception passes on after this block and the
		// browser is not pointed at the file.
		if (lWriter != null)
		{
		    try
		    {
			lWriter.Flush();
			lWriter.Close();
		    }
		    catch
		    {
		    }
		}
	    }
	    // Navigation comes only after the writer is closed, so the browser reads the finished
	    // page. The browser's DocumentCompleted event later drives DocCmpltdBrowser.
	    browser.Url = new Uri(lFile.FullName);
	}

	public void LoadFile(FileInfo pFile)
	{
	    CreateLoadTempHtmlFile(pFile.FullName);
	}

	/// <summary>
	/// The context must be set before OpenOffice is built, because the wrapper reaches the desktop
	/// through this control. If the event fires again, a fresh context and wrapper replace the
	/// earlier ones.
	/// </summary>
	private void DocCmpltdBrowser(	object sender,
		System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e	)
	{
	    SetOoObjects();

	    mOpenOffice = new OpenOffice(this);

	    DoControlLoaded();
	}

	private void SetOoObjects()
	{
	    // Assigning through the property rather than the field starts the setter chain that also
	    // fills xRemoteFactory, xDesktop and xComponentLoader.
	    xComponentContext = uno.util.Bootstrap.bootstrap();
	}

	private void CreateEmptyFile(FileInfo pFile)
	{
	    FileStream lStream = null;
	    try
	    {
		lStream = pFile.OpenWrite();
		byte[] lB = OoResources.empty;
		lStream.Write(lB, 0, lB.Length);
	    }
	    finally
	    {
		if (lStream != null)
		{
		    try
		    {
			lStream.Close();
		    }
		    catch
		    {
		    }
		}
	    }
	}

	/// <summary>
	/// Obsolete code used to test and experiment.
	/// </summary>
	public void OoInstance()
	{
	    // Uses its own bootstrapped context, apart from the control's, and acts on the desktop's
	    // current component only when that is a text document. With the literals below, the text
	    // becomes "Here is the new text!", then "Here is the old text!", then "There is the old
	    // text!".
	    unoidl.com.sun.star.uno.XComponentContext context =
		uno.util.Bootstrap.bootstrap();
	    unoidl.com.sun.star.lang.XMultiServiceFactory mFactory =
		(unoidl.com.sun.star.lang.XMultiServiceFactory)context.getServiceManager();
	    unoidl.com.sun.star.frame.XComponentLoader loaderD =
		(unoidl.com.sun.star.frame.XComponentLoader)
		    mFactory.createInstance("com.sun.star.frame.Desktop");

	    XComponent lComp = ((unoidl.com.sun.star.frame.XDesktop)loaderD).getCurrentComponent();

	    if (lComp != null && lComp is unoidl.com.sun.star.text.XTextDocument)
	    {
		unoidl.com.sun.star.text.XTextDocument doc = (unoidl.com.sun.star.text.XTextDocument)lComp;

			unoidl.com.sun.star.text.XText text = doc.getText();
			
		if( text != null )
		{
		    text.setString("Here is the new text!");
		}

		unoidl.com.sun.star.util.XReplaceable lReplaceable =
		    (unoidl.com.sun.star.util.XReplaceable)doc;

		unoidl.com.sun.star.util.XReplaceDescriptor lReaplaceDesc =
		    lReplaceable.createReplaceDescriptor();

		lReaplaceDesc.setSearchString("new");
		lReaplaceDesc.setReplaceString("old");

		lReplaceable.replaceAll(lReaplaceDesc);

		lReaplaceDesc.setSearchString("Here");
		lReaplaceDesc.setReplaceString("There");

		lReplaceable.replaceAll(lReaplaceDesc);
	    }
	}

	#region Control Loaded

	public event EventHandler ControlLoaded;

	private void DoControlLoaded()
	{
	    EventArgs e = new EventArgs();
	    if( ControlLoaded != null )
	    {
		ControlLoaded(this, e);
	    }
	}

	#endregion Control Loaded

	#region members

	[Browsable(false)]
	public XComponentContext xComponentContext
	{
	    get
	    {
		return mxComponentContext;
	    }
	    protected set
	    {
		mxComponentContext = value;
		xRemoteFactory = (XMultiServiceFactory)mxComponentContext.getServiceManager();
	    }
	}

	[Browsable(false)]
	public XMultiServiceFactory xRemoteFactory
	{
	    get
	    {
		return mxRemoteFactory;
	    }
	    protected set
	    {
		mxRemoteFactory = value;
		xDesktop = (XDesktop)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");
	    }
	}

	[Browsable( false )]
	public XDesktop xDesktop
	{
	    get
	    {
		return mxDesktop;
	    }
	    // Unlike its neighbours this setter is public. Any desktop assigned here must also
	    // implement XComponentLoader, since it is cast to that interface.
	    set
	    {
		mxDesktop = value;
		xComponentLoader = (XComponentLoader)mxDesktop;
	    }
	}

	[Browsable(false)]
	public XComponentLoader xComponentLoader
	{
	    get
	    {
		return mxComponentLoader;
	    }
	    protected set
	    {
		mxComponentLoader = value;
	    }
	}

	/// <summary>
	/// Null until the first DocumentCompleted has been handled.
	/// </summary>
	[Browsable( false )]
	public OpenOffice OpenOffice
	{
	    get
	    {
		return mOpenOffice;
	    }
	}
	[Browsable( false )]
	public WebBrowser Browser
	{
	    get
	    {
		return browser;
	    }
	}

	private OpenOffice mOpenOffice;

	private XComponentContext mxComponentContext;
	private XMultiServiceFactory mxRemoteFactory;
	private XDesktop mxDesktop;
	private XComponentLoader mxComponentLoader;


	#endregion
    }
}
