/*
 * Registers a general file-information preview with Category None and Priority int.MaxValue that
 * accepts every node not typed as an executable.
 */
using FileTypeChecker;
using PNFA.PreviewModuleCommon.Common;
using System.Windows;

namespace FilePreviewer
{
    public class ModuleView : PreviewModuleBase
    {
        private Content content = new Content(); 
        public override FileCategory Category => FileCategory.None;

        public override int Priority => int.MaxValue;

        public override void Clear()
        {
            content?.Clear();
        }

        public override FrameworkElement View(PreviewNode node)
        {
            // Each View call builds a new Content, so Clear only affects the most recently
            // returned one.
            content = new Content();
            content.View(node);
            return content;
        }
        public override bool CanHandle(PreviewNode node, FileCategory? category)
        {
            return node.FileType.Category != FileCategory.Exe;
        }
    }
}
