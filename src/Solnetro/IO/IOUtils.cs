/*
 * Static file and folder helpers, plus a check that gives the 1-or-0 multiframe value for an
 * image. The stream writers copy from the stream's current position onward.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Solnetro.IO
{
    /// <summary>
    /// 文件与目录操作
    /// </summary>
    public static class IOUtils
    {
        /// <summary>
        /// 创建目录（已存在时不做处理）
        /// </summary>
        public static void CreateFolder(string folderPath)
        {
            Directory.CreateDirectory(folderPath);
        }

        /// <summary>
        /// 删除目录及其中所有内容
        /// </summary>
        public static void DeleteFolderAll(string folderPath)
        {
            // The delete is recursive and removes every file and subfolder, and it throws when the
            // folder does not exist.
            Directory.Delete(folderPath, true);
        }

        /// <summary>
        /// 是否为已存在文件的路径
        /// </summary>
        public static bool IsValidFilePath(string filePath)
        {
            return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
        }

        /// <summary>
        /// 表情配置中的multiframe值：动画图片为1，否则为0
        /// </summary>
        public static int GetMultiFrame(string imagePath)
        {
            using (FileStream file = File.OpenRead(imagePath))
            using (Image image = Image.FromStream(file))
            {
                // Only images with a time dimension and more than one frame give 1, so a one-frame
                // GIF gives 0. The dimension list is checked first, so GetFrameCount(Time) is only
                // called on images that have that dimension.
                return Array.IndexOf(image.FrameDimensionsList, FrameDimension.Time.Guid) >= 0
                    && image.GetFrameCount(FrameDimension.Time) > 1 ? 1 : 0;
            }
        }

        /// <summary>
        /// 把流的全部内容写入文件
        /// </summary>
        public static void WriteStreamToFile(string filePath, Stream stream)
        {
            // File.Create overwrites an existing file.
            using (FileStream fileStream = File.Create(filePath))
            {
                stream.CopyTo(fileStream);
            }
        }

        /// <summary>
        /// 把图片流写入图片文件
        /// </summary>
        public static void WriteStreamToImage(string filePath, Stream stream)
        {
            // Nothing is decoded; the bytes are written unchanged.
            WriteStreamToFile(filePath, stream);
        }
    }
}
