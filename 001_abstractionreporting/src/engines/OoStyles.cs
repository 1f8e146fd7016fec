/*
 * String constants for driving a UNO text document: style names with an ar_ prefix, service names
 * for tables and page-number fields, a dispatch command URL, and names of properties read or set
 * on text objects. The class holds no state and has no methods.
 */
namespace abstraction.reporting.engines
{
    internal static class OoStyles
    {
        public const string ar_default = "ar_default";
        /// <summary>
        /// The constant is named title without the prefix, but its value carries ar_ like the other
        /// style names.
        /// </summary>
        public const string title = "ar_title";
        public const string ar_seminormal = "ar_seminormal";
        public const string ar_enlarged = "ar_enlarged";
        public const string ar_condensed = "ar_condensed";
        public const string ar_linesep = "ar_linesep";
        public const string ar_page = "ar_page";

        public const string TableServiceName = "com.sun.star.text.TextTable";
        public const string PageNoServiceName = "com.sun.star.text.TextField.PageNumber";
        /// <summary>
        /// The trailing dot makes this a prefix: under UNO naming, a user field's own name is
        /// appended to it to form the full field master name.
        /// </summary>
        public const string FieldMasterUser = "com.sun.star.text.FieldMaster.User.";

        /// <summary>
        /// This is a dispatch command URL, not a service or property name.
        /// </summary>
        public const string UrlMergeTable = ".uno:MergeTable";
        //properties
        public const string HoriAlign = "ParaAdjust";
        public const string CharBold = "CharWeight";
        public const string CharItalics = "CharPosture";
        public const string CharUnderline = "CharUnderline";
        public const string ParaStyleName = "ParaStyleName";
        public const string PageDescName = "PageDescName";
        public const string TableBorder = "TableBorder";
        public const string Width = "Width";
        public const string TableColumnSeparators = "TableColumnSeparators";
        public const string TopBorder = "TopBorder";
        public const string BottomBorder = "BottomBorder";
        public const string LeftBorder = "LeftBorder";
        public const string RightBorder = "RightBorder";
        public const string SearchRegularExpression = "SearchRegularExpression";
        public const string Size = "Size";
        public const string PageStyleName = "PageStyleName";
        public const string PageStyles = "PageStyles";
        public const string HeaderText = "HeaderText";
        public const string HeaderIsOn = "HeaderIsOn";
        public const string ParaLeftMargin = "ParaLeftMargin";
        public const string ParaFirstLineIndent = "ParaFirstLineIndent";
        public const string Content = "Content";
    }
}
