/*
 * Imports emoticon package files and handles closing the form. Both import entries start INBQB on
 * a new STA thread, because a file dialog needs a single-threaded apartment; this keeps the dialog
 * off the UI thread. Once files are picked, the progress bar is started and a further worker
 * passes each file to _qqFaceFile.Decompress, along with the current _pagTableID and the form
 * itself. Closing asks for confirmation, and on yes removes the whole .\temp tree.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.CompoundFile;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main
    {
        /// <summary>
        /// 解压表情
        /// </summary>
        /// <param name="path"></param>
        private void INBQBINIT(object path)
        {
            // The files are decompressed one after another on this one worker. Each call is given
            // the counter value as it stands when that call starts.
            foreach (String file in (String[])path) _qqFaceFile.Decompress(file, _pagTableID, this);
        }

        /// <summary>
        /// 导入表情包
        /// </summary>
        private void INBQB()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "打开图像文件";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "QQ表情包(eip,eif,db.)|*.eip;*.eif;*.db|EIP 文件 (*.eip)|*.eip|EIF 文件 (*.eif)|*.eif |DB 文件 (*.db)|*.db";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the first selected file is tested with StorageFile.IsStorageFile. If the
                // test fails nothing happens; if it passes, every selected name goes to the
                // worker.
                if (StorageFile.IsStorageFile(openFileDialog.FileName) == true)
                {
                    SetProgressBarInitBegin();
                    Thread _thread = new Thread(new ParameterizedThreadStart(INBQBINIT));
                    _thread.Start(openFileDialog.FileNames);
                }
            }
        }

        /// <summary>
        /// 导入表情包
        /// </summary>
        private void tsb_IN_BQB_Click(object sender, EventArgs e)
        {
            Thread _thread = new Thread(new ThreadStart(INBQB));
            _thread.ApartmentState = ApartmentState.STA;
            _thread.Start();
        }

        private void ID_TSM_IN_BQB_Click(object sender, EventArgs e)
        {
            Thread _thread = new Thread(new ThreadStart(INBQB));
            _thread.ApartmentState = ApartmentState.STA;
            _thread.Start();
        }

        /// <summary>
        /// 关闭主窗体时，清理临时表情文件夹
        /// </summary>
        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("您确定要退出程序吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                //退出前页面残余创建表情文件的资源释放
                base.Dispose();
                // Failures to delete the temp tree are swallowed so closing still goes ahead;
                // answering No cancels the close instead.
                try
                {
                    IOUtils.DeleteFolderAll(".\\temp");
                }
                catch
                {
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
