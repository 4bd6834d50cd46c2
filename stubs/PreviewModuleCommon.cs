// Stand-in for the preview host's library PNFA.PreviewModuleCommon, which the host hands its
// plug-ins and which can't be had here: only the members that FilePreviewer uses.
using FileTypeChecker;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace PNFA.PreviewModuleCommon.Common
{
    public abstract class PreviewModuleBase
    {
        public abstract FileCategory Category { get; }
        public abstract int Priority { get; }
        public abstract void Clear();
        public abstract FrameworkElement View(PreviewNode node);
        public abstract bool CanHandle(PreviewNode node, FileCategory? category);
    }

    public abstract class PreviewModuleEntryBase
    {
        public abstract IEnumerable<PreviewModuleBase> GetPreviewModules();
    }

    /// <summary>
    /// What the host fills in: a file on disk, or an item inside a container (IsNode).
    /// </summary>
    public class PreviewNode
    {
        public string FilePath { get; set; }
        public bool IsNode { get; set; }
        public Stream NodeStream { get; set; }
        public FileType FileType { get; set; }
    }
}
