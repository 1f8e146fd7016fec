/*
 * Gathers OpenOffice UNO constants and the contract of a connection holder. The string constants
 * are factory URLs for new blank documents. The enums name frame targets and media descriptor
 * properties. iOpenOffice exposes the component context, remote service factory, desktop and
 * component loader, the chain a caller walks to open or create documents.
 */
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.uno;

namespace abstraction.tattva.oo
{
    public static class OoConstants
    {
        /// <summary>
        /// Each Blank value is a private:factory URL, which a component loader accepts in place of
        /// a file URL to create an empty document of that kind.
        /// </summary>
        public const string BlankCalc       = "private:factory/scalc";
        public const string BlankWriter     = "private:factory/swriter";
        public const string BlankDraw       = "private:factory/sdraw";
        public const string BlankImpress    = "private:factory/simpress";
        internal const string CurrentDirectory = @".";
        internal const string NewTempFolderName = "OoTemp";
    }

    public enum OoDocType
    {
        Writer
    }

    /// <summary>
    /// Member names match UNO frame target names, which is why they keep the leading underscore.
    /// </summary>
    public enum eFrameTarget
    {
        _self,
        _top,
        _parent,
        _blank,
        _default
    }


    /// <summary>
    /// Member names match media descriptor property names, so they are spelled exactly as the
    /// property they stand for.
    /// </summary>
    public enum eMediaDescriptor
    {
        AsTemplate,
        Author,
        CharacterSet,
        Comment,
        ComponentData,
        FilterData,
        FilterName,
        FilterOptions,
        Hidden,
        InputStream,
        InteractionHandler,
        JumpMark,
        MediaType,
        OpenNewView,
        Overwrite,
        Password,
        PostData,
        Preview,
        ReadOnly,
        Referer,
        StatusIndicator,
        TemplateName,
        TemplateRegionName,
        Unpacked,
        URL,
        Version,
        ViewData,
        ViewId,
        MacroExecutionMode,
        UpdateDocMode
    }

    public interface iOpenOffice
    {
        // Service Manager
        XComponentContext xComponentContext { get; }
        XMultiServiceFactory xRemoteFactory { get; }
        XDesktop xDesktop { get; }
        XComponentLoader xComponentLoader { get; }
    }
}
