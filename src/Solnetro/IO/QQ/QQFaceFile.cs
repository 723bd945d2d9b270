/*
 * Converts between image files on disk and QQ face-package compound files. Export builds a root
 * storage with a Files storage holding one sub-storage per group, where each face becomes an
 * original stream "n" and a fixed stream "nfixed", and then a Config storage whose Face.Xml stream
 * holds markup text describing the groups and faces. Import chooses a reader by file extension:
 * EIP packages are parsed through that markup with regular expressions, and EIF/DB packages by
 * walking their child storages directly. Both readers extract images into .\temp\pic_TabPageN\
 * folders and hand PageInfo pages, with progress shares, to the main form. OutputImage_GL copies
 * page images out to a folder tree and can renumber them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Solnetro.IO.CompoundFile;
using Solnetro.Util;
using System.Windows.Forms;
using OLL;

namespace Solnetro.IO.QQ
{
    /// <summary>
    /// 标识QQ表情文件的类。
    /// </summary>
    public class QQFaceFile
    {
        /// <summary>
        /// 存储库存的Eip表情组的列表。
        /// </summary>
        public QQFaceGroupCollection GroupCollection
        {
            get { return _groupCollection; }
        }
        /// <summary>
        /// Starts empty, and Compress(filePath) exports whatever groups it holds at the time.
        /// </summary>
        private QQFaceGroupCollection _groupCollection = new QQFaceGroupCollection();

        /// <summary>
        /// QQ表情压缩功能(导出表情)
        /// </summary>
        /// <param name="filePath"></param>
        public void Compress(string filePath)
        {
            // Exports every stored group into one package; with no groups the list overload
            // returns early and creates no file.
            Compress(filePath, GroupCollection);
        }

        public void Compress(string filePath, QQFaceGroup group)
        {
            if (group == null)
            { 
                throw new ArgumentNullException("group", "不能为空值");
            }
            // A group with no faces writes nothing and creates no file, without raising an error.
            if (group.QQFaceCollection.Count != 0)
            {
                List<QQFaceGroup> tmpGroupList = new List<QQFaceGroup>();
                tmpGroupList.Add(group);
                Compress(filePath, tmpGroupList);
            }
        }

        /// <summary>
        /// QQ表情压缩功能(本插件专用)
        /// </summary>
        /// <param name="filePath">存储路径</param>
        /// <param name="list">需要输出的内容</param>
        /// <param name="_fromMain"></param>
        public void Compress_GL(string filePath, List<PageInfo> list, main _fromMain)
        {
            // Exports PageInfo pages rather than QQFaceGroup objects. Each image path in
            // PageImageList needs a sibling file with fixed.bmp in place of its extension, and the
            // main form's progress bar is driven to 100 as the work proceeds.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath", "文件路径不能为空。");
            }

            // 创建目录
            IOUtils.CreateFolder(Path.GetDirectoryName(filePath));
            // Each storage and stream opened below is disposed in nested finally blocks, so the
            // root is released last even if a copy throws.
            StorageFile storage = StorageFile.CreateStorageFile(filePath);

            try
            {
                StringBuilder xmlFileBuilder = new StringBuilder("<FACESETTING>\r\n");
                Storage storageFiles = storage.CreateStorage(EIP_FILES);
                try
                {
                    //初始化进度条
                    double total = 60.0 / list.Count;

                    // Image copying shares the first 60 percent of the bar, split evenly per page;
                    // the steps from 70 to 100 are set explicitly while the config is written.
                    foreach (var group in list)
                    {
                        // Renames the caller's PageInfo in place, so it keeps the text
                        // custom_faces after export; the sub-storage and the name attribute both
                        // use the new text.
                        if (group.PageText == "默认")
                            group.PageText = "custom_faces";


                        Storage sG = storageFiles.CreateStorage(group.PageText);
                        try
                        {
                            xmlFileBuilder.AppendFormat("<CUSTOMFACEGROUP name=\"{0}\" version=\"{1}\" count=\"{2}\">\r\n",
                                group.PageText, "1003", group.PageImageList.Count);
                            // Each image's share of its page's portion; for example, with 3 pages
                            // and 4 images, total is 20 and pv is 5.
                            double pv = total / group.PageImageList.Count;
                            double progress = 0;

                            for (int itemIndex = 0; itemIndex < group.PageImageList.Count; itemIndex++)
                            {
                                var file = group.PageImageList[itemIndex];
                                // Derives the companion fixed image path, for example
                                // faces\smile.gif becomes faces\smilefixed.bmp. If that file is
                                // absent, FileStream throws and the exception leaves the method
                                // through the finally blocks.
                                var filefixed = Path.ChangeExtension(file, null) + "fixed.bmp";
                                // A fresh 32-hex-digit id per face is used as the id attribute and
                                // as the base of both file names in the markup, so ids differ
                                // between exports of the same images.
                                string itemID = Guid.NewGuid().ToString().Replace("-", "");

                                // Streams are named by position ("0", "1", …), and the EIP reader
                                // finds them through the FileIndex attribute written below, so the
                                // name and the attribute must stay in step.
                                StorageStream imgStream = sG.CreateStream(String.Format("{0}", itemIndex));
                                try
                                {
                                    using (FileStream srcStream = new FileStream(file, FileMode.Open))
                                    {
                                        BinaryReader br = new BinaryReader(srcStream);
                                        BinaryWriter bw = new BinaryWriter(imgStream);
                                        // Copies the whole file in one buffer; Convert.ToInt32
                                        // throws OverflowException for files of 2 GB or more.
                                        bw.Write(br.ReadBytes(Convert.ToInt32(srcStream.Length)));
                                        br.Close();
                                        bw.Close();
                                        srcStream.Close();
                                    }
                                }
                                finally
                                {
                                    if (imgStream != null) imgStream.Dispose();
                                }

                                StorageStream imgfixedStream = sG.CreateStream(String.Format("{0}fixed", itemIndex));
                                try
                                {
                                    using (FileStream srcStream = new FileStream(filefixed, FileMode.Open))
                                    {
                                        BinaryReader br = new BinaryReader(srcStream);
                                        BinaryWriter bw = new BinaryWriter(imgfixedStream);
                                        bw.Write(br.ReadBytes(Convert.ToInt32(srcStream.Length)));
                                        br.Close();
                                        bw.Close();
                                        srcStream.Close();
                                    }
                                }
                                finally
                                {
                                    if (imgfixedStream != null) imgfixedStream.Dispose();
                                }

                                // Shortcut and tip are empty for pages, and multiframe comes from
                                // IOUtils.GetMultiFrame on the original image; the FILE FIXED name
                                // ends in .bmp because of the derived path above.
                                xmlFileBuilder.AppendFormat(
                                    "<FACE id=\"{0}\" shortcut=\"{1}\" tip=\"{2}\" multiframe=\"{3}\" FileIndex=\"{4}\">\r\n" +
                                    "<FILE ORG>{0}{5}</FILE ORG>\r\n" +
                                    "<FILE FIXED>{0}fixed{6}</FILE FIXED>\r\n" +
                                    "</FACE>\r\n",
                                    itemID, "",
                                    "", IOUtils.GetMultiFrame(group.PageImageList[itemIndex]), itemIndex,
                                    Path.GetExtension(file),
                                    Path.GetExtension(filefixed));


                                progress += pv;

                                _fromMain.SetProgressBarInitValue(Convert.ToInt32(Math.Floor(progress - Math.Floor(progress) + pv)), true);
                            }

                            xmlFileBuilder.Append("</CUSTOMFACEGROUP>\r\n");
                        }
                        finally
                        {
                            if (sG != null) sG.Dispose();
                        }
                    }
                }
                finally
                {
                    if (storageFiles != null) storageFiles.Dispose();
                }


                // The root element is closed after the Files storage has been released, and the
                // markup is then stored as a second top-level storage.
                xmlFileBuilder.Append("</FACESETTING>\r\n");

                Storage storageConfig = storage.CreateStorage(EIP_CONFIG);
                try
                {
                    _fromMain.SetProgressBarInitValue(70, true);
                    StorageStream xmlStream = storageConfig.CreateStream(EIP_CONFIG_FACE);
                    try
                    {
                        _fromMain.SetProgressBarInitValue(80, true);
                        // The markup is stored as bytes in Encoding.Default, the system ANSI code
                        // page on .NET Framework.
                        byte[] xmlBytes = Encoding.Default.GetBytes(xmlFileBuilder.ToString());
                        _fromMain.SetProgressBarInitValue(85, true);
                        xmlStream.Write(xmlBytes, 0, xmlBytes.Length);
                        _fromMain.SetProgressBarInitValue(95, true);
                    }
                    finally
                    {
                        if (xmlStream != null) xmlStream.Dispose();
                    }
                }
                finally
                {
                    if (storageConfig != null) storageConfig.Dispose();
                }

                // The final progress value and the completion message are reported only if no
                // earlier step has thrown.
                _fromMain.SetProgressBarInitValue(100, true);
                _fromMain.SetProgressBarInitEnd("导出完成！");

            }
            finally
            {
                if (storage != null) storage.Dispose();
            }
        }
        /// <summary>
        /// QQ表情压缩功能(导出表情包)
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="faces"></param>
        /// <param name="group"></param>
        public void Compress(string filePath, IEnumerable<QQFace> faces, QQFaceGroup group)
        {
            // Exports a subset of faces as a new group that carries the source group's name; the
            // source collection is left as it is, but each face's FileIndex is reassigned during
            // export.
            if (faces == null)
            { 
                throw new ArgumentNullException("faces", "不能为空值。");
            }
            if (group == null)
            { 
                throw new ArgumentNullException("group", "不能为空值。");
            }

            QQFaceGroup tmpGroup = new QQFaceGroup(group.Name);
            tmpGroup.QQFaceCollection.AddRange(faces);
            List<QQFaceGroup> tmpList = new List<QQFaceGroup>();
            tmpList.Add(tmpGroup);
            Compress(filePath, tmpList);
        }

        /// <summary>
        /// QQ表情压缩功能(导出表情包)
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="groups">需要导出的分组</param>
        private void Compress(string filePath, IEnumerable<QQFaceGroup> groups)
        {
            // An empty path throws before groups are examined, and an empty sequence of groups
            // creates nothing.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath", "文件路径不能为空。");
            }
            if (groups.Any())
            {
                // 创建目录
                IOUtils.CreateFolder(Path.GetDirectoryName(filePath));
                StorageFile storage = StorageFile.CreateStorageFile(filePath);

                try
                {
                    StringBuilder xmlFileBuilder = new StringBuilder("<FACESETTING>\r\n");
                    Storage storageFiles = storage.CreateStorage(EIP_FILES);
                    try
                    {
                        // Unlike Compress_GL, names, versions, shortcut keys and tips come from
                        // the model objects, and the fixed image path is taken from FixFile
                        // instead of being derived.
                        foreach (var group in groups)
                        {
                            {
                                Storage sG = storageFiles.CreateStorage(group.Name);
                                try
                                {

                                    xmlFileBuilder.AppendFormat("<CUSTOMFACEGROUP name=\"{0}\" version=\"{1}\" count=\"{2}\">\r\n",
                                    group.Name, group.Version, group.QQFaceCount);

                                    for (int faceIndex = 0; faceIndex < group.QQFaceCollection.Count; faceIndex++)
                                    {
                                        QQFace face = group.QQFaceCollection[faceIndex];
                                        // Overwrites each face's FileIndex with its position, so
                                        // stream names and the FileIndex attribute are 0-based and
                                        // contiguous within the group.
                                        face.FileIndex = faceIndex;

                                        //<写Org>
                                        StorageStream orgStream = sG.CreateStream(String.Format("{0}", face.FileIndex));
                                        try
                                        {
                                            using (FileStream srcStream = new FileStream(face.OrgFile, FileMode.Open))
                                            {
                                                BinaryReader br = new BinaryReader(srcStream);
                                                BinaryWriter bw = new BinaryWriter(orgStream);
                                                bw.Write(br.ReadBytes(Convert.ToInt32(srcStream.Length)));
                                                br.Close();
                                                bw.Close();
                                                srcStream.Close();
                                            }
                                        }
                                        finally
                                        {
                                            if (orgStream != null) orgStream.Dispose();
                                        }

                                        //<写Fixed>
                                        StorageStream fixedStream = sG.CreateStream(String.Format("{0}fixed", face.FileIndex));
                                        try
                                        {
                                            using (FileStream srcStream = new FileStream(face.FixFile, FileMode.Open))
                                            {
                                                BinaryReader br = new BinaryReader(srcStream);
                                                BinaryWriter bw = new BinaryWriter(fixedStream);
                                                bw.Write(br.ReadBytes(Convert.ToInt32(srcStream.Length)));
                                                br.Close();
                                                bw.Close();
                                                srcStream.Close();
                                            }
                                        }
                                        finally
                                        {
                                            if (fixedStream != null) fixedStream.Dispose();
                                        }

                                        // The id attribute and both FILE names reuse face.ID, so
                                        // an imported package names its files from the face id
                                        // plus the source file extensions.
                                        xmlFileBuilder.AppendFormat(
                                            "<FACE id=\"{0}\" shortcut=\"{1}\" tip=\"{2}\" multiframe=\"{3}\" FileIndex=\"{4}\">\r\n" +
                                            "<FILE ORG>{0}{5}</FILE ORG>\r\n" +
                                            "<FILE FIXED>{0}fixed{6}</FILE FIXED>\r\n" +
                                            "</FACE>\r\n",
                                            face.ID, face.ShortCutKey,
                                            face.Name, face.MultiFrame, face.FileIndex,
                                            Path.GetExtension(face.OrgFile),
                                            Path.GetExtension(face.FixFile));
                                    }

                                    xmlFileBuilder.Append("</CUSTOMFACEGROUP>\r\n");
                                }
                                finally
                                {
                                    if (sG != null) sG.Dispose();
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (storageFiles != null) storageFiles.Dispose();
                    }


                    xmlFileBuilder.Append("</FACESETTING>\r\n");

                    Storage storageConfig = storage.CreateStorage(EIP_CONFIG);
                    try
                    {
                        StorageStream xmlStream = storageConfig.CreateStream(EIP_CONFIG_FACE);
                        try
                        {
                            byte[] xmlBytes = Encoding.Default.GetBytes(xmlFileBuilder.ToString());
                            xmlStream.Write(xmlBytes, 0, xmlBytes.Length);
                        }
                        finally
                        {
                            if (xmlStream != null) xmlStream.Dispose();
                        }
                    }
                    finally
                    {
                        if (storageConfig != null) storageConfig.Dispose();
                    }
                }
                finally
                {
                    if (storage != null) storage.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a Roman numeral digit by digit from tables for thousands, hundreds, tens and
        /// units. For example, 1994 gives M, 994 gives CM, 94 gives XC and 4 gives IV, which makes
        /// MCMXCIV. Values above 3999 and the value 0 both return an empty string.
        /// </summary>
        private string ToRomanNumeral(int count)
        {
            string result = "";
            string[] n1 = { "", "M", "MM", "MMM" };
            string[] n2 = { "", "C", "CC", "CCC", "CD", "D", "DC", "DCC", "DCCC", "CM"};
            string[] n3 = { "", "X", "XX", "XXX", "XL", "L", "LX", "LXX", "LXXX", "XC" };
            string[] n4 = { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX"};
            if (count > 3999)
                return result;
            if (count >= 1000)
            {
                int qw = count / 1000;
                result = n1[qw];
                count = count - qw * 1000;
            }
            
            if (count >= 100)
            {
                int bw = count / 100;
                result += n2[bw];
                count = count - bw * 100;
            }

            if (count >= 10)
            {
                int sw = count / 10;
                result += n3[sw];
                count = count - sw * 10;
            }
            result += n4[count];
            return result;
        }

        /// <summary>
        /// QQ表情解压缩功能
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Decompress(string filePath, int nowPageTablCount, main _mainFrom)
        {
            // Returns false rather than throwing for an invalid path, a file that is not a
            // compound file, or an extension that names no QQFaceFileType member; for example,
            // faces.eip parses as EIP and goes to the config-driven reader.
            if (IOUtils.IsValidFilePath(filePath))
            {
                if (!StorageFile.IsStorageFile(filePath))
                {
                    return false;
                }

                FileInfo fi = new FileInfo(filePath);
                QQFaceFileType fileType = QQFaceFileType.EIP;
                try
                {
                    // Enum.Parse throws for an empty or unknown extension, and the catch turns
                    // that into false.
                    fileType = (QQFaceFileType)Enum.Parse(typeof(QQFaceFileType), fi.Extension.Replace(".", "").ToUpper());
                }
                catch
                {
                    return false;
                }

                switch (fileType)
                {
                    case QQFaceFileType.EIP:
                        return DecompressEip_GL(filePath, nowPageTablCount, _mainFrom);

                    case QQFaceFileType.EIF:
                    case QQFaceFileType.DB:
                        return DecompressOther_GL(filePath, nowPageTablCount, _mainFrom);

                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// 修改为本插件暂时用
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nowPageTablCount">当前分组数量</param>
        /// <param name="_mainFrom"></param>
        /// <returns></returns>
        private bool DecompressEip_GL(string filePath, int nowPageTablCount, main _mainFrom)
        {
            // Extracts Config/Face.Xml into the temp folder of the root storage and passes it to
            // ReadEipConfigXml. Returns true once that has run, and false if the package or the
            // config stream is absent.
            if (!IOUtils.IsValidFilePath(filePath))
            {
                return false;
            }

            string path = FILEPATH_BASE;

            // 读取压缩文件
            Storage storage = StorageFile.OpenStorageFile(filePath);
            try
            {
                if (storage == null)
                {
                    return false;
                }

                // The working folder for this package sits under the temp base and is named after
                // the root storage.
                path = path + storage.Name + @"\";
                // 读取配置信息
                Storage storageConfig = storage.OpenStorage(EIP_CONFIG);
                try
                {
                    if (storageConfig != null)
                    {
                        StorageStream xmlStream = storageConfig.OpenStream(EIP_CONFIG_FACE);
                        try
                        {
                            if (xmlStream != null)
                            {
                                string tempPath = path + @"\" + EIP_CONFIG + @"\";
                                IOUtils.CreateFolder(tempPath);
                                IOUtils.WriteStreamToFile(tempPath + EIP_CONFIG_FACE, xmlStream);
                                //读取本地配置文件
                                ReadEipConfigXml(tempPath + EIP_CONFIG_FACE, path, storage, nowPageTablCount, _mainFrom);
                                // The return happens inside the try blocks, so the finally blocks
                                // still dispose the stream and both storages.
                                return true;
                            }
                        }
                        finally
                        {
                            if (xmlStream != null) xmlStream.Dispose();
                        }
                    }

                    return false;
                }
                finally
                {
                    if (storageConfig != null) storageConfig.Dispose();
                }
            }
            finally
            {
                if (storage != null) storage.Dispose();
            }
        }

        /// <summary>
        /// Captures one group's whole text and its name. No Singleline option is set, so . does not
        /// cross line breaks, which is why the reader strips CR and LF first.
        /// </summary>
        private Regex reGroup = new Regex(@"<CUSTOMFACEGROUP name=""(.*?)"".*?</CUSTOMFACEGROUP>", RegexOptions.Compiled);
        /// <summary>
        /// Matches each name="value" attribute in a FACE tag; the reader expects the five
        /// attributes written on export, with FileIndex fifth.
        /// </summary>
        private Regex reProperty = new Regex(@"\S+=""(.*?)""", RegexOptions.Compiled);
        private Regex reFace = new Regex(@"<FACE .*?</FACE>", RegexOptions.Compiled);
        /// <summary>
        /// Captures the text of the FILE ORG and FILE FIXED elements, original first and fixed
        /// second.
        /// </summary>
        private Regex reFile = new Regex(@"<FILE.*?>(.*?)</FILE", RegexOptions.Compiled);
        private Regex reReplaceDummy = new Regex(@"\r|\n|\r", RegexOptions.Compiled);

        private void ReadEipConfigXml(string xmlFilePath, string path, Storage storage, int nowPageTablCount, main _mainFrom)
        {
            if (!IOUtils.IsValidFilePath(xmlFilePath))
            {
                return;
            }

            //当前文件内容
            string xmlContent = File.ReadAllText(xmlFilePath);

            // Removing line breaks lets the lazy .*? patterns span a whole group or face.
            xmlContent = reReplaceDummy.Replace(xmlContent, "");

            // The markup is already held in memory, so the working folder containing the extracted
            // config can be deleted; any failure to delete it is ignored.
            try
            {
                IOUtils.DeleteFolderAll(path);
            }
            catch
            { }

            int pageIndex = 0;
            //创建流
            Storage s = storage.OpenStorage(EIP_FILES);
            try
            {
				if (s != null)
				{
					MatchCollection groupMatches = reGroup.Matches(xmlContent);
					int bfb = 100;
					try
					{
						// Each group's share of 100 percent, for example 33 for 3 groups; with
						// zero groups the division throws and the catch keeps 100.
						bfb = 100 / groupMatches.Count;
					}
					catch
					{
						bfb = 100;
					}

					foreach (Match groupMatch in groupMatches)
					{
						string NowListPath = FILEPATH_BASE;
						// Opens the sub-storage whose name equals the group's name attribute,
						// which matches how export names them.
						Storage NowStorage = s.OpenStorage(groupMatch.Groups[1].Value);
						try
						{
							//创建标签页
							PageInfo NewList = new PageInfo();
							NewList.PageText = groupMatch.Groups[1].Value;
							// Tab page names continue after the caller's existing pages: with 4
							// pages already open, the second group here becomes pic_TabPage5.
							NewList.PageName = "pic_TabPage" + (nowPageTablCount + pageIndex);

							_mainFrom.AddPagTableID(1);

							// Images are written to .\temp\pic_TabPageN\, not under the package's
							// working folder.
							NowListPath = NowListPath + NewList.PageName + @"\";
							List<string> imgNameList = new List<string>();
							//创建存储位置
							IOUtils.CreateFolder(NowListPath);
							foreach (Match faceMatch in reFace.Matches(groupMatch.Value))
							{
								MatchCollection matchPCollection = reProperty.Matches(faceMatch.Value);
								// A FACE whose attribute or FILE count differs from the exported
								// layout stops the reading of this group's remaining faces; faces
								// already extracted are still bound.
								if (matchPCollection.Count != 5)
									break;

								MatchCollection matchFCollection = reFile.Matches(faceMatch.Value);
								if (matchFCollection.Count != 2)
									break;

								// FileIndex names both streams: "n" for the original and "nFixed"
								// for the fixed image.
								string fileIndex = matchPCollection[4].Groups[1].Value;

								// Local file names come from the FILE elements, for example
								// <id>.gif and <id>fixed.bmp in the page folder; only the
								// originals are added to the page's image list.
								string imgPathA = string.Format(@"{0}{1}", NowListPath, Path.GetFileName(matchFCollection[0].Groups[1].Value));
								string imgPathB = string.Format(@"{0}{1}", NowListPath, Path.GetFileName(matchFCollection[1].Groups[1].Value));//Fix图片
								//原图
								StorageStream imgStreamAndFixed = NowStorage.OpenStream(matchPCollection[4].Groups[1].Value);
								try
								{
									IOUtils.WriteStreamToImage(imgPathA, imgStreamAndFixed);
									imgNameList.Add(imgPathA);
								}
								finally
								{
									if (imgStreamAndFixed != null) imgStreamAndFixed.Dispose();
								}

								StorageStream imgStreamFixed = NowStorage.OpenStream(string.Format("{0}Fixed", fileIndex));
								try
								{
									IOUtils.WriteStreamToImage(imgPathB, imgStreamFixed);
								}
								finally
								{
									if (imgStreamFixed != null) imgStreamFixed.Dispose();
								}
							}
							// pageIndex advances once for every group that is processed, so tab
							// numbering has no gaps.
							pageIndex++;
							NewList.PageImageList = imgNameList;
							// Binds the page and its image list to the main form, passing this
							// group's share of the progress bar.
							_mainFrom.Bind_INBQB_Data(NewList, bfb);

						}
						finally
						{
							if (NowStorage != null) NowStorage.Dispose();
						}

					}
				}
            }
            finally
            {
                if (s != null) s.Dispose();
            }
            // Reported even when the Files storage is absent or no group matched.
            _mainFrom.SetProgressBarInitEnd("导入完成！");
        }

        /// <summary>
        /// 修改为本插件所有
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nowPageTablCount">当前分组数量</param>
        /// <param name="_mainFrom"></param>
        /// <returns></returns>
        private bool DecompressOther_GL(string filePath, int nowPageTablCount, main _mainFrom)
        {
            // Reads packages without config markup: each child storage of the root becomes a page,
            // and the streams inside it are sorted by name, with names containing fix treated as
            // fixed images. Returns true only if every child visited was a non-empty storage.
            if (!IOUtils.IsValidFilePath(filePath))
            {
                return false;
            }

            string path = FILEPATH_BASE;
            // 读取压缩文件
            Storage storage = StorageFile.OpenStorageFile(filePath);
            try
            {
                if (storage == null)
                {
                    return false;
                }

                //读取文件组
                int pageCount = 0;//当前文件下有多少标准文件组
                int bfb = 100;
                try
                {
                    int storageCount = 0;
                    // Counts child storages up to the first element that is not a storage, to size
                    // each page's progress share. For example, 4 storages give 25; with none, the
                    // division throws and the catch keeps 100.
                    foreach (var info in storage.GetChildElementsInfo())
                    {
                        if (info.StgType != StgElementType.Storage)//判断是否是文件组//不是文件组就跳过
                        {
                            break;
                        }
                        storageCount++;//是文件组则累加
                    }
                    bfb = 100 / storageCount;
                }
                catch
                {
                    bfb = 100;
                }

                bool readAll = true;
                foreach (StgElementInfo stgInfo in storage.GetChildElementsInfo())
                {
                    // A child that is not a storage stops the import and makes the result false;
                    // pages bound before it stay bound.
                    if (stgInfo.StgType != StgElementType.Storage)//判断是否是文件组
                    {
                        readAll = false;
                        break;
                    }
                    //用来分组信息
                    Storage subStorage = storage.OpenStorage(stgInfo.Name);
                    try
                    {
                        List<StgElementInfo> imgsList = subStorage.GetChildElementsInfo();//获取分组下所有组件信息
                        // An empty group also ends the whole import with false, and the finally
                        // still disposes it.
                        if (imgsList.Count == 0)//无组件信息
                        {
                            readAll = false;
                            break;
                        }

                        PageInfo NewList_GL = new PageInfo();
                        // pageCount grows only for accepted pages, so rejected groups leave no
                        // gaps in tab names.
                        NewList_GL.PageName = "pic_TabPage" + (nowPageTablCount + pageCount);
                        //创建标签页
                        _mainFrom.AddPagTableID(1);
                        // The page title is the root storage name, plus _ and the sub-storage name
                        // unless that name is 0; for example, root pack with sub-storage 2 gives
                        // pack_2.
                        NewList_GL.PageText = storage.Name + (( subStorage.Name != "0") ? "_" + subStorage.Name : "");
                        List<string> list_imgName_GL = new List<string>();

                        //写入路径
                        string path_list = path + NewList_GL.PageName + "\\";
                        IOUtils.CreateFolder(path_list);
                        int fixedNumber = 0;
                        int writeNumber = 0;

                        foreach (StgElementInfo item in imgsList)
                        {
                            StorageStream imgStreamAndFixed = subStorage.OpenStream(item.Name);
                            try
                            {
                                // A name containing fix is saved with fix replaced by fixed, so
                                // 3fix becomes 3fixed. Other streams are originals and are the
                                // only ones listed on the page; a failed write is swallowed and
                                // only leaves its count lower.
                                if (item.Name.Contains("fix"))
                                {
                                    string s1 = path_list + item.Name.Replace("fix", "fixed");
                                    try
                                    {
                                        IOUtils.WriteStreamToImage(s1, imgStreamAndFixed);
                                        fixedNumber++;
                                    }
                                    catch { }
                                }
                                else
                                {
                                    string s2 = path_list + item.Name;
                                    try
                                    {
                                        IOUtils.WriteStreamToImage(s2, imgStreamAndFixed);
                                        list_imgName_GL.Add(s2);
                                        writeNumber++;
                                    }
                                    catch { }
                                }
                            }
                            finally
                            {
                                if (imgStreamAndFixed != null) imgStreamAndFixed.Dispose();
                            }

                        }

                        #region < 完成程序装载并且加载进度条 >

                        // A page is bound only when the number of fixed images written equals the
                        // number of originals and is not zero; otherwise the page's share only
                        // advances the progress bar.
                        if ((fixedNumber == writeNumber) && (fixedNumber != 0))//写入的Fixed图像等于源图像数目
                        {
                            NewList_GL.PageImageList = list_imgName_GL;//保存图像镜响到List对象
                            pageCount++;

                            _mainFrom.Bind_INBQB_Data(NewList_GL, bfb);//添加进度条
                        }
                        else
                        {
                            _mainFrom.SetProgressBarInitValue(bfb, false);
                        }

                        #endregion



                    }
                    finally
                    {
                        if (subStorage != null) subStorage.Dispose();
                    }


                }

                // The completion message appears only when every child was read.
                if (readAll)
                {
                    _mainFrom.SetProgressBarInitEnd("导入完成！");
                }
                return readAll;
            }
            finally
            {
                if (storage != null) storage.Dispose();
            }
        }

        #region 常量
        /// <summary>
        /// Storage and stream names shared by export and import; both sides must use the same
        /// values for packages to round-trip.
        /// </summary>
        private static string EIP_CONFIG = "Config";
        private static string EIP_CONFIG_FACE = "Face.Xml";
        private static string EIP_FILES = "Files";
        /// <summary>
        /// A relative path, resolved against the process's current directory, so extracted images
        /// land under the directory the program runs in.
        /// </summary>
        private static string FILEPATH_BASE = @".\temp\";//临时文件路径
        #endregion

        #region 用于导出之前解析写入本文
        /// <summary>
        /// 用于导出之前解析写入本文
        /// </summary>
        /// <param name="folderPath">存储路径</param>
        /// <param name="list">当前导出内容</param>
        /// <param name="change">是否修改为LLM格式</param>
        public void OutputImage_GL(string folderPath, List<PageInfo> list, bool change = false, string namePrefix = null, int type = 0)
        {
            // Copies each page's images into folderPath\<PageText>\, overwriting existing files
            // and skipping image paths that no longer exist.
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException("folderPath", "不能为空值。");
            }

            if (!Directory.Exists(folderPath))
            {
                IOUtils.CreateFolder(folderPath);
            }

            foreach (var group in list)
            {
                string writeFilePath = String.Format("{0}\\{1}\\", folderPath, group.PageText);
                IOUtils.CreateFolder(writeFilePath);

                // With change set, files are renumbered from 1 in list order, with namePrefix in
                // front and the original extension kept. Type 1 uses Roman numerals, so prefix a
                // on the third image a.gif gives aIII.gif; a null prefix adds nothing.
                if (change)//是否修改图片名称
                {
                    for (int i = 0; i < group.PageImageList.Count; i++)
                    {
                        string number = (i + 1).ToString();
                        if (type == 1)
                        {
                            number = ToRomanNumeral(i + 1);
                        }
                        if (File.Exists(group.PageImageList[i]))
                            File.Copy(group.PageImageList[i], string.Format("{0}{1}", writeFilePath, namePrefix + number + Path.GetExtension(group.PageImageList[i])), true);
                    }
                }
                else
                {
                    // Without change, each copy keeps its source file name.
                    foreach (var item in group.PageImageList)
                    {
                        if (File.Exists(item))
                            File.Copy(item, string.Format("{0}{1}", writeFilePath, Path.GetFileName(item)), true);
                    }
                }
            }
        }
        #endregion
    }
}
