// Stand-in for the preview host's library FileTypeChecker, which the host hands its plug-ins and
// which can't be had here: only the members that FilePreviewer uses.
namespace FileTypeChecker
{
    public enum FileCategory
    {
        None,
        Exe
    }

    public class FileType
    {
        public FileCategory Category { get; set; }
    }
}
