// Stand-in for the OpenOffice UNO API types of cli_oootypes (namespace unoidl.com.sun.star.*):
// only the interfaces, structs, enums and constants that the reporting and tattva code call.
// The classes of Office.cs implement them.
using System;

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext
    {
        unoidl.com.sun.star.lang.XMultiComponentFactory getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    /// <summary>
    /// Empty in this stub; the UNO XComponent declares dispose, addEventListener and
    /// removeEventListener.
    /// </summary>
    public interface XComponent { }
    public interface XMultiComponentFactory { }
    public interface XMultiServiceFactory
    {
        object createInstance(string pServiceSpecifier);
    }
}

namespace unoidl.com.sun.star.beans
{
    public interface XPropertySet
    {
        void setPropertyValue(string pName, global::uno.Any pValue);
        global::uno.Any getPropertyValue(string pName);
        XPropertySetInfo getPropertySetInfo();
    }

    public interface XPropertySetInfo
    {
        Property[] getProperties();
    }

    /// <summary>
    /// The UNO Property struct also has Handle and Type fields, which this stub leaves out.
    /// </summary>
    public class Property
    {
        public string Name;
        public short Attributes;
    }

    public class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }

    public static class PropertyAttribute
    {
        public const short READONLY = 16;
    }
}

namespace unoidl.com.sun.star.container
{
    public interface XNameAccess
    {
        global::uno.Any getByName(string pName);
        string[] getElementNames();
    }

    public interface XNameContainer : XNameAccess
    {
        void insertByName(string pName, global::uno.Any pElement);
    }

    public interface XEnumerationAccess
    {
        XEnumeration createEnumeration();
    }

    public interface XEnumeration
    {
        bool hasMoreElements();
        global::uno.Any nextElement();
    }
}

namespace unoidl.com.sun.star.frame
{
    using unoidl.com.sun.star.beans;
    using unoidl.com.sun.star.lang;

    public interface XComponentLoader
    {
        XComponent loadComponentFromURL(string pUrl, string pTargetFrameName, int pSearchFlags, PropertyValue[] pArguments);
    }

    public interface XDesktop
    {
        unoidl.com.sun.star.container.XEnumerationAccess getComponents();
        XComponent getCurrentComponent();
    }

    public interface XModel
    {
        string getURL();
        PropertyValue[] getArgs();
    }

    public interface XStorable
    {
        void store();
        void storeAsURL(string pUrl, PropertyValue[] pArguments);
    }
}

namespace unoidl.com.sun.star.text
{
    public interface XTextRange { }
    public interface XTextContent { }
    public interface XTextField : XTextContent { }

    public interface XTextCursor : XTextRange
    {
        void gotoEnd(bool pExpand);
    }

    public interface XSimpleText : XTextRange
    {
        XTextCursor createTextCursor();
        void insertString(XTextRange pRange, string pString, bool pAbsorb);
        void insertControlCharacter(XTextRange pRange, short pControlCharacter, bool pAbsorb);
    }

    public interface XText : XSimpleText
    {
        void insertTextContent(XTextRange pRange, XTextContent pContent, bool pAbsorb);
        /// <summary>
        /// UNO declares setString, with getString, getStart and getEnd, on XTextRange, which is
        /// empty in this stub, so here only an XText can have its text set.
        /// </summary>
        void setString(string pString);
    }

    public interface XTextDocument
    {
        XText getText();
    }

    public interface XTextTable : XTextContent
    {
        void initialize(int pRows, int pColumns);
        unoidl.com.sun.star.table.XCell getCellByName(string pCellName);
    }

    public interface XTextFieldsSupplier
    {
        unoidl.com.sun.star.container.XEnumerationAccess getTextFields();
        unoidl.com.sun.star.container.XNameAccess getTextFieldMasters();
    }

    public class TableColumnSeparator
    {
        public short Position;
    }

    public static class ControlCharacter
    {
        public const short PARAGRAPH_BREAK = 0;
    }

    public enum PageNumberType
    {
        CURRENT = 1
    }
}

namespace unoidl.com.sun.star.style
{
    public interface XStyle
    {
        string getName();
        void setName(string pName);
        void setParentStyle(string pParentStyle);
    }

    public interface XStyleFamiliesSupplier
    {
        unoidl.com.sun.star.container.XNameAccess getStyleFamilies();
    }

    public static class NumberingType
    {
        public const short ARABIC = 4;
    }

    public enum ParagraphAdjust
    {
        LEFT = 0,
        RIGHT = 1,
        CENTER = 3
    }
}

namespace unoidl.com.sun.star.table
{
    /// <summary>
    /// Empty in this stub, while the UNO XCell declares getValue, setValue, getFormula and
    /// setFormula.
    /// </summary>
    public interface XCell { }

    public class BorderLine
    {
        public short InnerLineWidth;
        public short OuterLineWidth;
        public short LineDistance;
    }

    public class TableBorder
    {
        public BorderLine TopLine = new BorderLine();
        public BorderLine BottomLine = new BorderLine();
        public BorderLine LeftLine = new BorderLine();
        public BorderLine RightLine = new BorderLine();
        public BorderLine HorizontalLine = new BorderLine();
        public BorderLine VerticalLine = new BorderLine();
    }
}

namespace unoidl.com.sun.star.util
{
    /// <summary>
    /// UNO's XSearchDescriptor extends XPropertySet and has getSearchString; this stub's does
    /// neither, so search options cannot be set on it.
    /// </summary>
    public interface XSearchDescriptor
    {
        void setSearchString(string pString);
    }

    public interface XReplaceDescriptor : XSearchDescriptor
    {
        void setReplaceString(string pString);
    }

    public interface XReplaceable
    {
        XReplaceDescriptor createReplaceDescriptor();
        int replaceAll(XSearchDescriptor pDescriptor);
    }

    public interface XCloseable
    {
        void close(bool pDeliverOwnership);
    }

    public interface XRefreshable
    {
        void refresh();
    }
}

namespace unoidl.com.sun.star.document
{
    public interface XDocumentInsertable
    {
        void insertDocumentFromURL(string pUrl, unoidl.com.sun.star.beans.PropertyValue[] pOptions);
    }
}

namespace unoidl.com.sun.star.awt
{
    public class Size
    {
        public int Width;
        public int Height;

        public Size(int pWidth, int pHeight)
        {
            Width = pWidth;
            Height = pHeight;
        }
    }

    public static class FontWeight
    {
        public const float NORMAL = 100f;
        public const float BOLD = 150f;
    }

    public enum FontSlant
    {
        NONE = 0,
        ITALIC = 2
    }

    public static class FontUnderline
    {
        public const short NONE = 0;
        public const short SINGLE = 1;
        public const short DOUBLE = 2;
        public const short SMALLWAVE = 9;
        public const short BOLDDOTTED = 13;
    }
}
