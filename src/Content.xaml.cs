/*
 * A WPF control that shows a file's name, last-write time and size, with the size formatted by
 * FileSizeConverter using a 1024 divisor. The PreviewNode overload clears the fields first, then
 * either reads file metadata from disk or uses the in-memory stream's length.
 */
using PNFA.PreviewModuleCommon.Common;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Controls;

namespace FilePreviewer
{
    /// <summary>
    /// Interaction logic for Content.xaml
    /// </summary>
    public partial class Content : UserControl
    {
        public Content()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 显示文件信息
        /// </summary>
        /// <param name="path"></param>
        public void View(string path)
        {
            try
            {
                // A missing path returns without touching the fields, and any exception is
                // swallowed, so the control keeps whatever it showed before.
                if (!File.Exists(path))
                {
                    return;
                }

                FileInfo fileInfo = new FileInfo(path);
                filename.Text = fileInfo.Name;
                filetime.Text = fileInfo.LastWriteTime.ToString(CultureInfo.CurrentCulture);
                filesize.Text = "文件大小：" + PNFA.UICore.Converters.FileSizeConverter.GetString(fileInfo.Length, 1024d);
            }
            catch (Exception)
            {
            }
        }
        public void View(PreviewNode node)
        {
            // Clearing first means an early return or a failure leaves blank fields rather than
            // the previous file's details.
            Clear();
            try
            {
                // A node backed by a stream passes this check even when FilePath does not exist on
                // disk.
                if (node.NodeStream == null && !File.Exists(node.FilePath))
                {
                    return;
                }
                if(!node.IsNode) {
                    View(node.FilePath);
                }
                else
                {
                    // Stream-backed entries show FilePath as their name and stream length as size,
                    // with no time.
                    filename.Text = node.FilePath;
                    filesize.Text = "文件大小：" + PNFA.UICore.Converters.FileSizeConverter.GetString(node.NodeStream.Length, 1024d);
                }

            }
            catch (Exception)
            {
            }
        }
        public void Clear()
        {
            fileicon.Source = null;
            filename.Text = null;
            filetime.Text = null;
            filesize.Text = null;
        }
    }
}
