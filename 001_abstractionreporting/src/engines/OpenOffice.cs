using System;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;

namespace abstraction.reporting.engines
{
    /// <summary>
    /// Wraps a text document opened through the office suite's UNO interfaces
    /// </summary>
    class OpenOffice
    {
        /// <summary>
        /// Factory URL that yields a new, empty word-processor document when no file on disk can be
        /// loaded.
        /// </summary>
        private const string BlankWriter = ("private:factory/swriter");
        private const string FrameBlank = ("_blank");
        private System.IO.FileInfo mFile;

        ///<summary>
        /// Builds the Hidden property value used when loading components
        /// </summary>
        public static PropertyValue PvHidden(Boolean pHidden)
        {
            PropertyValue lPv = new PropertyValue();
            lPv.Name = sPvHidden;
            lPv.Value = new uno.Any(pHidden);
            return lPv;
        }

        ///<summary> Hidden property value to be used in OO interface calls </summary>
        public const string sPvHidden = "Hidden";

        ///<summary>
        /// Bootstraps the office connection and loads the given document
        /// </summary>
        public OpenOffice(string pFileName)
        {
            // Assigning the context sets off the property setter chain: service manager, then
            // desktop, then component loader. LoadComponent depends on xComponentLoader being set
            // this way.
            xComponentContext = uno.util.Bootstrap.bootstrap();
            LoadComponent(pFileName);
        }

        public void LoadComponent(string pFileName)
        {
            mFile = new System.IO.FileInfo(pFileName);
            // A missing file is seeded with the embedded template bytes. Any failure is swallowed
            // here and detected afterwards through mFile.Exists.
            if (!mFile.Exists)
            {// create default mode 
                System.IO.FileStream fs = null;
                try
                {
                    fs = new System.IO.FileStream(mFile.FullName, System.IO.FileMode.Create);
                    byte[] bytes = abstraction.reporting.templates.oo_doc;
                    fs.Write(bytes, 0, bytes.Length);
                }
                catch
                {
                }//suppress possible errors creating file
                finally
                {
                    // fs stays null when the FileStream constructor threw, so there is nothing to
                    // close.
                    if (fs != null)
                    {
                        try
                        {
                            fs.Close();
                        }
                        catch
                        {
                        }
                    }
                    // FileInfo caches its state, so Refresh is needed before Exists reports
                    // whether the write produced a file.
                    mFile.Refresh();
                }
            }
            // Load the file by its file URL when it exists, otherwise open a blank document from
            // the factory.
            String lDefaultTemplate = mFile.Exists ? new Uri(mFile.FullName).AbsoluteUri : BlankWriter;

            PropertyValue[] args = new PropertyValue[]{
                OpenOffice.PvHidden(OoEngine.OoHiddenVar)
            };
            // Assigning xComponent casts it to text document, model, closeable and fields
            // supplier. A component that lacks any of these interfaces raises InvalidCastException
            // here.
            xComponent = xComponentLoader.loadComponentFromURL(lDefaultTemplate, FrameBlank, 0, args);

            // Only reached when seeding failed. Storing the blank document under the file name
            // gives later Save calls a location to write to.
            if (!mFile.Exists)
            {
                xStorable.storeAsURL(new System.Uri(mFile.FullName).AbsoluteUri, new PropertyValue[0]);
            }
            // Refresh again so Exists reflects the copy stored just above.
            mFile.Refresh();
        }

        /// <summary>
        /// Pass on the Store() message to the main Document
        /// </summary>
        public void Save()
        {
            // store() writes back to the URL the document was loaded from.
            xStorable.store();
        }

        public void Close()
        {
            // The true argument hands close ownership to any listener that vetoes the close.
            xCloseable.close(true);
        }

        /// <summary>
        /// Pass on Store and then close messages to the main Document
        /// </summary>
        public void SaveAndClose()
        {
            // Save must come before Close, because the document is no longer usable once closed.
            Save();
            Close();
        }

        public XComponentContext xComponentContext
        {
            get { return mxComponentContext; }
            protected set
            {
                mxComponentContext = value;
                // Setting the factory in turn creates the desktop and the component loader.
                xRemoteFactory = (XMultiServiceFactory)mxComponentContext.getServiceManager();
            }
        }
        private XComponentContext mxComponentContext;

        public XMultiServiceFactory xRemoteFactory
        {
            get { return mxRemoteFactory; }
            protected set
            {
                mxRemoteFactory = value;
                xDesktop = (unoidl.com.sun.star.frame.XDesktop)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");
            }
        }
        private XMultiServiceFactory mxRemoteFactory;

        public unoidl.com.sun.star.frame.XDesktop xDesktop
        {
            get { return mxDesktop; }
            set
            {
                mxDesktop = value;
                // The desktop object also serves as the component loader.
                xComponentLoader = (XComponentLoader)mxDesktop;
            }
        }
        private unoidl.com.sun.star.frame.XDesktop mxDesktop;

        /// <summary>
        /// Gets or sets the interface responsible to load components
        /// </summary>
        public XComponentLoader xComponentLoader
        {
            get { return mxComponentLoader; }
            protected set { mxComponentLoader = value; }
        }
        private XComponentLoader mxComponentLoader;

        /// <summary>
        /// The XComponent base interface represents a document root.
        /// </summary>
        public XComponent xComponent
        {
            get { return mxComponent; }
            set
            {
                mxComponent = value;
                // Setting xTextDocument goes on to create the text, cursor, document factory and
                // replaceable views. These must exist before any content is written.
                xTextDocument = (unoidl.com.sun.star.text.XTextDocument)mxComponent;
                xModel = (XModel)mxComponent;
                xCloseable = (XCloseable)mxComponent;
                xTextFieldsSupplier = (unoidl.com.sun.star.text.XTextFieldsSupplier)mxComponent;
            }
        }
        private XComponent mxComponent;

        public unoidl.com.sun.star.text.XTextFieldsSupplier xTextFieldsSupplier
        {
            get { return mxTextFieldsSupplier; }
            set { mxTextFieldsSupplier = value; }
        }
        private unoidl.com.sun.star.text.XTextFieldsSupplier mxTextFieldsSupplier = null;

        public unoidl.com.sun.star.frame.XModel xModel
        {
            get { return mxModel; }
            set
            {
                mxModel = value;
                // The model also serves as the storable used by Save.
                xStorable = (XStorable)mxModel;
            }
        }
        private XModel mxModel;

        public unoidl.com.sun.star.util.XCloseable xCloseable
        {
            get { return mxCloseable; }
            set { mxCloseable = value; }
        }
        private XCloseable mxCloseable;

        public XStorable xStorable
        {
            get { return mxStorable; }
            set { mxStorable = value; }
        }
        private XStorable mxStorable;

        public unoidl.com.sun.star.text.XTextDocument xTextDocument
        {
            get { return mxTextDocument; }
            set
            {
                mxTextDocument = value;
                xText = mxTextDocument.getText();
                xTextDocMultiSrvFactory = (XMultiServiceFactory)mxTextDocument;
                xReplaceable = (unoidl.com.sun.star.util.XReplaceable)xTextDocument;
            }
        }
        private unoidl.com.sun.star.text.XTextDocument mxTextDocument;

        /// <summary>
        /// Provides access to a factory for creating the objects that are contained in the document.
        /// </summary>
        public unoidl.com.sun.star.lang.XMultiServiceFactory xDocFactory
        {
            // The document factory is a fresh cast of the text document on every call.
            get { return (XMultiServiceFactory)mxTextDocument; }
        }

        /// <summary>
        /// find/replace keys and values to be used in CopyContentToDoc
        /// </summary>
        public unoidl.com.sun.star.util.XReplaceable xReplaceable
        {
            get { return mxRepl; }
            set { mxRepl = value; }
        }
        private unoidl.com.sun.star.util.XReplaceable mxRepl;

        public XMultiServiceFactory xTextDocMultiSrvFactory
        {
            get { return mxTextDocMultiSrvFactory; }
            set { mxTextDocMultiSrvFactory = value; }
        }
        private XMultiServiceFactory mxTextDocMultiSrvFactory;

        public unoidl.com.sun.star.text.XText xText
        {
            get { return mxText; }
            set
            {
                mxText = value;
                // A document has a single XText, so the simple-text view is the same object.
                xSimpleText = mxText;
            }
        }
        private unoidl.com.sun.star.text.XText mxText;

        /// <summary>
        /// This interface makes it possible to add non-formatted text at the end
        /// of the document (documents consist of only one XText member)
        /// </summary>
        public unoidl.com.sun.star.text.XSimpleText xSimpleText
        {
            get { return mxSimpleText; }
            set
            {
                mxSimpleText = value;
                // The cursor is created once per loaded document and is replaced when another
                // document is loaded.
                xTextCursor = mxSimpleText.createTextCursor();
            }
        }
        private unoidl.com.sun.star.text.XSimpleText mxSimpleText;

        /// <summary>
        /// Text cursor created over the document text
        /// </summary>
        public unoidl.com.sun.star.text.XTextCursor xTextCursor
        {
            get { return mxTextCursor; }
            set { mxTextCursor = value; }
        }
        private unoidl.com.sun.star.text.XTextCursor mxTextCursor;

        /// <summary>
        /// Property set view of the text cursor
        /// </summary>
        public unoidl.com.sun.star.beans.XPropertySet xTextCursorPropSet
        {
            // The cast goes through object to reach the property set interface of the same cursor.
            get { return (XPropertySet)(object)mxTextCursor; }
        }

        /// <summary>
        /// Create a style of the given service type and name it
        /// </summary>
        public unoidl.com.sun.star.style.XStyle CreateStyle(string pStyleName, string pStyleType)
        {
            // pStyleType is a UNO service name such as "com.sun.star.style.ParagraphStyle". The
            // style does not exist in the document until InsertStyle adds it.
            unoidl.com.sun.star.style.XStyle lXStyle = (unoidl.com.sun.star.style.XStyle)xDocFactory.createInstance(pStyleType);
            lXStyle.setName(pStyleName);

            return lXStyle;
        }

        /// <summary>
        /// insert the designated style into the named family
        /// </summary>
        public void InsertStyle(string pStyleName, unoidl.com.sun.star.style.XStyle pStyle, string pFamilyName)
        {
            // StyleFamilies for text documents are "CharacterStyles", "ParagraphStyles", "FrameStyles", "PageStyles" and "NumberingStyles"
            unoidl.com.sun.star.container.XNameContainer lFamily = (XNameContainer)((unoidl.com.sun.star.style.XStyleFamiliesSupplier)xTextDocument).getStyleFamilies().getByName(pFamilyName).Value;
            // In UNO, insertByName throws if a style with this name already exists in the family.
            lFamily.insertByName(pStyleName,
                new uno.Any(
                    typeof(unoidl.com.sun.star.style.XStyle), pStyle));
        }

        /// <summary>
        /// fetch a particular named style from a particular named family
        /// </summary>
        public unoidl.com.sun.star.style.XStyle GetStyle(string pFamilyName, string pStyleName)
        {
            unoidl.com.sun.star.container.XNameContainer lFamily = (XNameContainer)((unoidl.com.sun.star.style.XStyleFamiliesSupplier)xTextDocument).getStyleFamilies().getByName(pFamilyName).Value;
            // getByName throws for an unknown family or style name.
            return (unoidl.com.sun.star.style.XStyle)lFamily.getByName(pStyleName).Value;
        }
    }
}
