/*
 * Static helpers that copy, delete and resize picture files and create per-group folders under a
 * temp directory relative to the current working directory. SmallPicWithWidthAndHeight reads its
 * source through ConvertToMemoryStreamByPicValue, so the source file is not held open while the
 * bitmap is built and saved.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace OLL.sav
{
    /// <summary>
    /// 表情文件的读写
    /// </summary>
    public static class IO_Base
    {
        /// <summary>
        /// 确保分组的临时表情目录 .\temp\分组名 存在
        /// </summary>
        public static bool CreatePageFolder(String pageName)
        {
            // Directory.CreateDirectory also succeeds when the folder already exists, so this
            // returns true for both new and existing folders.
            return Directory.CreateDirectory(".\\temp\\" + pageName).Exists;
        }

        /// <summary>
        /// 复制图片
        /// </summary>
        public static void CopyPic(String sourcePath, String targetPath)
        {
            File.Copy(sourcePath, targetPath, true);
        }

        /// <summary>
        /// 生成指定宽高的BMP缩略图（fixed图片）
        /// </summary>
        public static void SmallPicWithWidthAndHeight(String sourcePath, String targetPath, int width, int height)
        {
            // The Bitmap constructor stretches the image to exactly width by height without
            // keeping its aspect ratio, and the output is BMP whatever extension targetPath has.
            using (Image image = Image.FromStream(ConvertToMemoryStreamByPicValue(sourcePath)))
            using (Bitmap bitmap = new Bitmap(image, width, height))
            using (FileStream file = File.Create(targetPath))
            {
                bitmap.Save(file, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// 把图片文件读入内存流，不占用文件
        /// </summary>
        public static MemoryStream ConvertToMemoryStreamByPicValue(String path)
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public static void DeleteFile(String path)
        {
            // A missing file is skipped without error.
            if (File.Exists(path)) File.Delete(path);
        }
    }
}
