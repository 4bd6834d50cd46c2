/*
 * Tests the one module that ModuleViewEntry gives: which categories it accepts, what its filename,
 * filetime and filesize text blocks show for a file on disk and for an item in a container, and
 * that Clear empties them. WPF controls need a single-threaded apartment, so each body runs
 * through OnSta.
 */
using FileTypeChecker;
using PNFA.PreviewModuleCommon.Common;
using PNFA.UICore.Converters;
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace FilePreviewer.Tests
{
    public class ModuleViewTests
    {
        /// <summary>
        /// Runs body on a new STA thread and waits for it to finish. A caught exception is rethrown
        /// here with its stack trace kept, so xUnit sees the failure on the test thread.
        /// </summary>
        private static void OnSta(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Single throws unless the entry yields exactly one module.
        /// </summary>
        private static PreviewModuleBase Module() => new ModuleViewEntry().GetPreviewModules().Single();

        /// <summary>
        /// The item's size comes from its 2048-byte stream, since no file exists at a.zip/b.txt.
        /// </summary>
        private static PreviewNode Item() => new PreviewNode { FilePath = "a.zip/b.txt", IsNode = true, NodeStream = new MemoryStream(new byte[2048]) };

        private static string Text(FrameworkElement view, string name) => ((TextBlock)view.FindName(name)).Text;

        private static void AssertEmpty(FrameworkElement view)
        {
            Assert.All(new[] { "filename", "filetime", "filesize" }, name => Assert.True(string.IsNullOrEmpty(Text(view, name))));
        }

        [Fact]
        public void EntryGivesOneModuleThatRefusesExecutables() => OnSta(() =>
        {
            PreviewModuleBase module = Module();
            PreviewNode node = new PreviewNode { FileType = new FileType { Category = FileCategory.Exe } };
            Assert.False(module.CanHandle(node, FileCategory.Exe));
            node.FileType.Category = FileCategory.None;
            Assert.True(module.CanHandle(node, FileCategory.None));
        });

        [Fact]
        public void ViewShowsNameTimeAndSizeOfFile() => OnSta(() =>
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, new byte[1536]);
                FrameworkElement view = Module().View(new PreviewNode { FilePath = path });
                Assert.Equal(Path.GetFileName(path), Text(view, "filename"));
                Assert.NotEmpty(Text(view, "filetime"));
                // The 1536 bytes with step 1024 give 1536 / 1024 = 1.5, so the expected text is
                // the label followed by 1.5 KB.
                Assert.Equal("文件大小：" + FileSizeConverter.GetString(1536, 1024d), Text(view, "filesize"));
            }
            finally
            {
                File.Delete(path);
            }
        });

        [Fact]
        public void ViewShowsPathAndStreamSizeOfItem() => OnSta(() =>
        {
            FrameworkElement view = Module().View(Item());
            Assert.Equal("a.zip/b.txt", Text(view, "filename"));
            Assert.True(string.IsNullOrEmpty(Text(view, "filetime")));
            Assert.Equal("文件大小：" + FileSizeConverter.GetString(2048, 1024d), Text(view, "filesize"));
        });

        [Fact]
        public void NoStreamNorFileShowsNothingAndClearEmptiesTheView() => OnSta(() =>
        {
            PreviewModuleBase module = Module();
            // A new GUID under the temp folder names a file that does not exist, and the node has
            // no stream, so all three fields stay empty.
            AssertEmpty(module.View(new PreviewNode { FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) }));
            FrameworkElement view = module.View(Item());
            module.Clear();
            AssertEmpty(view);
        });
    }
}
