// Stand-in for RenveRel.Samples.ShellLink.ShellShortcut, a Windows shell link (.lnk) written through the
// shell's COM interfaces, which do not exist here. It keeps only the members CommonLib.CreateDesktopLink
// calls and writes the link's fields as plain "Name=Value" lines to the file it is given.
using System.Diagnostics;
using System.IO;

namespace RenveRel.Samples.ShellLink
{
  /// <summary>
  /// A shortcut file: target path, working folder, description, icon and window style.
  /// </summary>
  public class ShellShortcut
  {
    private string mLinkPath;

    public ShellShortcut(string pLinkPath)
    {
      mLinkPath = pLinkPath;
    }

    public string Path { get; set; }
    public string WorkingDirectory { get; set; }
    public string Description { get; set; }
    public string IconPath { get; set; }
    public ProcessWindowStyle WindowStyle { get; set; }

    /// <summary>
    /// Writes the link to the file given to the constructor.
    /// </summary>
    public void Save()
    {
      File.WriteAllLines(mLinkPath, new string[] {
        "Path=" + Path,
        "WorkingDirectory=" + WorkingDirectory,
        "Description=" + Description,
        "IconPath=" + IconPath,
        "WindowStyle=" + WindowStyle });
    }
  }
}
