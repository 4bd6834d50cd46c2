/*
 * Finds a preview module for the file path given as the first argument and shows that module's
 * view in a window. The path is wrapped in a PreviewNode whose category is Exe only for an .exe
 * extension. The modules from ModuleViewEntry are tried in ascending Priority, and the first whose
 * CanHandle accepts the node supplies the view. The module is cleared when the window closes.
 */
using FilePreviewer;
using FileTypeChecker;
using PNFA.PreviewModuleCommon.Common;
using System;
using System.Linq;
using System.Windows;

namespace Example
{
    /// <summary>
    /// Does the preview host's part for the file named by the one argument.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string path = args[0];
            FileCategory category = path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? FileCategory.Exe : FileCategory.None;
            PreviewNode node = new PreviewNode { FilePath = path, IsNode = false, FileType = new FileType { Category = category } };
            PreviewModuleBase module = new ModuleViewEntry().GetPreviewModules()
                .OrderBy(m => m.Priority)
                .FirstOrDefault(m => m.CanHandle(node, category));
            // Exit code 1 means no module accepted the node.
            if (module == null)
            {
                Console.WriteLine("No module previews " + path);
                return 1;
            }
            Window window = new Window { Title = path, Content = module.View(node) };
            window.Closed += (sender, e) => module.Clear();
            new Application().Run(window);
            return 0;
        }
    }
}
