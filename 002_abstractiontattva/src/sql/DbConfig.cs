/*
 * Holds database connection settings that round-trip through XML and bind to Windows Forms
 * controls. XmlSerialize and XmlDeserialize write and read a whole DbConfig on a stream the caller
 * owns. The winforms attributes name the control and update mode used for each property.
 * DatabaseSystemStr offers the enum as text for a combo box. ToString lists home, system, host,
 * port and user for diagnostics.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using abstraction.tattva.winforms;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Configuration serializable information
    /// </summary>
    [Serializable]
    [XmlType]
    public class DbConfig 
    {
	/// <summary>
	/// Serialize the entire object to the stream
	/// </summary>
	/// <param name="pConfig">db-config object</param>
	/// <param name="pStream">stream to serialize the object to</param>
	public static void XmlSerialize( DbConfig pConfig, Stream pStream )
	{
	    XmlSerializer lSer = new XmlSerializer( typeof(DbConfig) );
	    lSer.Serialize(pStream, pConfig);
	}

	/// <summary>
	/// Deserialize the object from the stream
	/// </summary>
	public static DbConfig XmlDeserialize( Stream lStream )
	{
	    XmlSerializer lSer = new XmlSerializer( typeof(DbConfig) );
	    XmlReaderSettings lSettings = new XmlReaderSettings();
	    // The reader refuses documents that carry a DTD and has no resolver, so no external
	    // entities or resources are fetched while reading.
	    lSettings.DtdProcessing = DtdProcessing.Prohibit;
	    lSettings.XmlResolver = null;
	    DbConfig lConfig;
	    // Disposing the reader leaves the stream open, because CloseInput defaults to false; the
	    // caller still owns the stream and must close it.
	    using( XmlReader lReader = XmlReader.Create(lStream, lSettings) )
	    {
		lConfig = (DbConfig)lSer.Deserialize(lReader);
	    }
	    return lConfig;
	}
	[Browsable(true)]
	[XmlElement]
	public RDBMS DatabaseSystem
	{
	    get 
	    { 
		return mRdbms;
	    }
	    set
	    {
		mRdbms = value;
	    }
	}
	private RDBMS mRdbms;
	/// <summary>
	/// Ignored by XML because DatabaseSystem already carries the same value. The setter's
	/// Enum.Parse is case-sensitive and throws for null or for an unknown name. A numeric string is
	/// accepted as the enum value with that number.
	/// </summary>
	[Browsable(false)]
	[winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
	[XmlIgnore]
	public string DatabaseSystemStr
	{
	    get
	    {
		return mRdbms.ToString();
	    }
	    set
	    {
		mRdbms = (RDBMS)Enum.Parse( typeof(RDBMS), value );
	    }
	}

	private string mUsr = string.Empty;
	[Browsable(true)]
	[winforms.TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
	[XmlElement]
	public string Username
	{
	    get { return mUsr; }
	    set { mUsr = value; }
	}

	private string mPwd = string.Empty;
	[Browsable(false)]
	[winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never, PasswordChar = '*')]
	[XmlElement]
	public string Password
	{
	    get { return mPwd; }
	    set { mPwd = value; }
	}
	
	private string mHost = string.Empty;
	[XmlElement]
	[Browsable(true)]
	[winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
	public string Host
	{
	    get { return mHost; }
	    set { mHost = value; }
	}
	
	/// <summary>
	/// Zero until set; neither the setter nor deserialization checks the range.
	/// </summary>
	private int mPortNo;
	[winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
	[XmlElement]
	[Browsable(true)]
	public int PortNo
	{
	    get { return mPortNo; }
	    set { mPortNo = value ; }
	}
	
	private string mDatabaseHome = string.Empty;
	/// <summary>
	/// Database Home directory
	/// </summary>
	[Browsable(true)]
	[XmlElement]
	[winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
	[Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(UITypeEditor))]
	public string DatabaseHome
	{
	    get { return mDatabaseHome; }
	    set { mDatabaseHome = value; }
	}
	
	public override string ToString()
	{
	    StringBuilder lSb = new StringBuilder();
	    lSb.Append("DBConfig:");
	    lSb.Append("Home[" + DatabaseHome + "]");
	    lSb.Append("DB[" + DatabaseSystem + "]");
	    lSb.Append("Host[" + Host + "]");
	    lSb.Append("Port[" + PortNo + "]");
	    lSb.Append("User[" + Username + "]");
	    
	    return lSb.ToString();
	}
    }
}
