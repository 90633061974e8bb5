/*
 * Moves picture files in and out of folders under AppConfig.CurrentDomainDirectory and returns
 * their paths relative to that directory. DownLoadPicture fetches a URL with retries and streams
 * the body to a given file or to a temp file named by GetNewFileName. The TransPicture overloads
 * copy or move a local picture into a day folder or into a folder chosen by GetNewFilePath. ystp
 * writes a 50x50-bounded thumbnail into the stock item's folder. GetImageToByteArrayByFile clears
 * a read-only flag through SetFileAttribute, then reads the whole file. Every relative path is cut
 * from a full path by the length of CurrentDomainDirectory, so that directory must prefix the full
 * path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.OperateUtil.Top
{
    public class ImageOperator
    {
        /// <summary>
        /// 下载图片到本地,默认保存目录为：应用程序当前运行目录\temp\
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="fileFullName">保存到的地址（全路径）,如果为空则自动保存到临时文件路径并返回相应路径</param>
        /// <returns>下载失败返回空字符串，如果没有指定保存到路径fileFullName则返回相应的临时文件保存路径，否则返回原预上传路径</returns>
        public string DownLoadPicture(string url, string fileFullName, int timeOut, int readWriteTimeout)
        {
            // The first call starts with no tries made and allows two retries after the first
            // failure.
            return this.DownLoadPicture(url, fileFullName, timeOut, readWriteTimeout, 0, 2);
        }
        /// <summary>
        /// Recursion carries the try count in attempt, so each nested call knows how many tries are
        /// already used. Only a failure of GetResponse is retried; a failure while building the
        /// request or copying the stream goes to the outer catch.
        /// </summary>
        private string DownLoadPicture(string url, string fileFullName, int timeOut, int readWriteTimeout, int attempt, int maxRetries)
        {
            WebResponse webResponse = null;
            Stream webStream = null;
            Stream pDataStream = null;
            try
            {
                HttpWebRequest req = UrlUtil.GetHttpWebRequest(url);
                try
                {
                    // The count is raised before the request, so the first failure sees attempt 1.
                    // With timeOut 1000 the retry gets 1000*2 = 2000, and its failure (attempt 2)
                    // gives the third try 2000*3 = 6000. readWriteTimeout is passed on unchanged.
                    attempt = attempt + 1;
                    req.Timeout = timeOut;
                    req.ReadWriteTimeout = readWriteTimeout;
                    // HttpWebRequest throws a WebException for error status codes as well as for
                    // network failures, so both lead to a retry.
                    webResponse = req.GetResponse();
                }
                catch
                {
                    // Once attempt exceeds maxRetries the exception is swallowed here and control
                    // falls through with webResponse still null.
                    if (attempt <= maxRetries)
                    {
                        // Each retry waits longer: with a first timeout t, the retries use 3t and
                        // then 9t, since the already multiplied value is multiplied again. With
                        // maxRetries=2 there are three tries in all.
                        return DownLoadPicture(url, fileFullName, timeOut * (attempt + 1), readWriteTimeout, attempt, maxRetries);
                    }
                }

                // After the last failed attempt webResponse is null, so this line throws and the
                // catch returns "". A text/ response, such as an error page, writes nothing but
                // still returns fileFullName.
                if (!webResponse.ContentType.ToLower().StartsWith("text/"))
                {
                    // With no target given, the file goes to the temp folder under a name taken
                    // from the URL.
                    if (string.IsNullOrEmpty(fileFullName))
                    {
                        fileFullName = this.GetNewFileName(url);
                    }
                    // File.Create truncates any existing file at this path, so an explicit target
                    // is overwritten.
                    pDataStream = File.Create(fileFullName);
                    byte[] buffer = new byte[1024];
                    webStream = webResponse.GetResponseStream();

                    // The loop copies 1 KB at a time and stops when Read returns 0, which marks
                    // the end of the response body.
                    int bytesRead = -1;
                    do
                    {
                        bytesRead = webStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                        {
                            pDataStream.Write(buffer, 0, bytesRead);
                        }
                    } while (bytesRead > 0);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and turns the result into "", which is how callers detect
                // it.
                ExceptionLog.WriteLog("下载图片失败，地址:" + url + ex.Message);
                fileFullName = "";
            }
            finally
            {
                // This cleanup also runs in an outer call after its recursive retry has returned;
                // there the locals are still null, so nothing is closed twice.
                if (webStream != null)
                {
                    webStream.Close();
                    webStream.Dispose();
                }
                if (pDataStream != null)
                {
                    pDataStream.Close();
                    pDataStream.Dispose();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
            }
            return fileFullName;
        }

        /// <summary>
        /// 转换图片文件
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="transPictureType"></param>
        /// <returns></returns>
        public string TransPicture(string fileFullPath, TransPictureType transPictureType)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return null;
            }
            //要转换的图片文件不存在
            if (!System.IO.File.Exists(fileFullPath))
            {
                return null;
            }
            FileInfo fi = new FileInfo(fileFullPath);
            // The name is lower-cased and given ".jpg" when its extension is not one of the five
            // image types. For example "Photo.TIF" becomes "photo.tif.jpg". Only the name changes,
            // not the file content.
            string m_NewName = fi.Name.ToLower().Trim();
            if (!m_NewName.EndsWith(".jpg") && !m_NewName.EndsWith(".jpeg")
             && !m_NewName.EndsWith(".gif") && !m_NewName.EndsWith(".png") && !m_NewName.EndsWith(".bmp"))
            {
                m_NewName += ".jpg";
            }
            // Files go under pic\yyyy\MM\dd\ of the current day, and the returned path is relative
            // to the app directory.
            string m_SaveFolder = AppConfig.CurrentDomainDirectory + "pic\\" + DateTime.Today.ToString("yyyy") + "\\" + DateTime.Today.ToString("MM") + "\\" + DateTime.Today.ToString("dd") + "\\";
            if (!System.IO.Directory.Exists(m_SaveFolder))
            {
                System.IO.Directory.CreateDirectory(m_SaveFolder);
            }
            if (!m_SaveFolder.EndsWith("\\"))
            {
                m_SaveFolder += "\\";
            }
            m_NewName = m_SaveFolder + m_NewName;
            //如果要移动的图片路径和文件名跟原图片相同  则直接返回文件名
            if (m_NewName.ToLower() != fi.FullName.ToLower())
            {
                //判断是否存在同名的图片
                if (System.IO.File.Exists(m_NewName))
                {
                    // The existing target is removed first because File.Copy and File.Move without
                    // an overwrite flag throw when the destination exists.
                    System.IO.File.Delete(m_NewName);
                }
                // A type that matches neither case transfers no file, but the new path is still
                // returned.
                switch (transPictureType)
                {
                    case TransPictureType.CopyPicture:
                        System.IO.File.Copy(fileFullPath, m_NewName);
                        break;
                    case TransPictureType.MovePicture:
                        System.IO.File.Move(fileFullPath, m_NewName);
                        break;
                }
            }
            // For example, a target of CurrentDomainDirectory + "pic\yyyy\MM\dd\a.jpg" returns
            // "pic\yyyy\MM\dd\a.jpg".
            return m_NewName.Substring(AppConfig.CurrentDomainDirectory.Length);
        }

        /// <summary>
        /// 转换图片文件
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="shopId">为0表示不带店铺目录</param>
        /// <param name="tableId"></param>
        /// <param name="imageType"></param>
        /// <param name="transPictureType"></param>
        /// <returns>返回相对路径</returns>
        public string TransPicture(string fileFullPath, int shopId, int tableId, ImageType imageType, TransPictureType transPictureType = TransPictureType.CopyPicture)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return null;
            }
            //要转换的图片文件不存在
            if (!System.IO.File.Exists(fileFullPath))
            {
                return null;
            }

            // GetNewFilePath also creates the target folder, so it exists before the copy or move
            // below.
            string tranFileFullPath = this.GetNewFilePath(fileFullPath, shopId, tableId, imageType);

            //如果要移动的图片路径和文件名跟原图片相同  则直接返回文件名
            if (tranFileFullPath.ToLower() != fileFullPath.ToLower())
            {
                //判断是否存在同名的图片
                if (System.IO.File.Exists(tranFileFullPath))
                {
                    // Unlike the other overload, this one clears the target's attributes before
                    // deleting it.
                    FileInfo finfo = new FileInfo(tranFileFullPath);
                    // The target's attributes are cleared first so File.Delete doesn't fail on a
                    // read-only file.
                    finfo.Attributes = FileAttributes.Normal;
                    System.IO.File.Delete(tranFileFullPath);
                }
                switch (transPictureType)
                {
                    case TransPictureType.CopyPicture:
                        System.IO.File.Copy(fileFullPath, tranFileFullPath);
                        break;
                    case TransPictureType.MovePicture:
                        System.IO.File.Move(fileFullPath, tranFileFullPath);
                        break;
                }
            }
            // When source and target are the same path, nothing is copied and only this relative
            // path is returned.
            return tranFileFullPath.Substring(AppConfig.CurrentDomainDirectory.Length);
        }

        /// <summary>
        /// 获取图片的保存路径
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="shopId"></param>
        /// <param name="tableId"></param>
        /// <param name="imageType"></param>
        /// <returns></returns>
        public string GetNewFilePath(string fileFullPath, int shopId, int tableId, ImageType imageType)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return string.Empty;
            }

            // Only the name of the source is used here, so the source file need not exist for this
            // method.
            FileInfo fi = new FileInfo(fileFullPath);
            // The same extension rule as TransPicture applies: an unrecognized extension gets
            // ".jpg" appended.
            string newFilePath = fi.Name.ToLower().Trim();
            if (!newFilePath.EndsWith(".jpg") && !newFilePath.EndsWith(".jpeg")
             && !newFilePath.EndsWith(".gif") && !newFilePath.EndsWith(".png") && !newFilePath.EndsWith(".bmp"))
            {
                newFilePath += ".jpg";
            }

            string saveFolder = string.Empty;//保存路径目录
            // Example: ProductMainPic, user "abc", shopId 3, tableId 7 gives
            // CurrentDomainDirectory + "pic\abc\3\productMainPic\7\" + name. StockItemPic ignores
            // user and shop and gives "pic\StockItemPic\7\", the same folder ystp writes
            // thumbnails into.
            switch (imageType)
            {
                case ImageType.ProductMainPic:
                    // The paths depend on the logged-in user name and shop id; with an unhandled
                    // ImageType, saveFolder stays empty and only the file name is returned.
                    saveFolder = AppConfig.CurrentDomainDirectory + "pic\\" + LoginOnLine.CurLoginUser.UserName.Trim() + "\\" + shopId + "\\" + "productMainPic" + "\\" + tableId + "\\"; ;
                    break;
                case ImageType.PrdTmpMainPic:
                    saveFolder = AppConfig.CurrentDomainDirectory + "pic\\" + LoginOnLine.CurLoginUser.UserName.Trim() + "\\" + shopId + "\\" + "prdTmpMainPic" + "\\" + tableId + "\\"; ;
                    break;
                case ImageType.StockItemPic:
                    saveFolder = AppConfig.CurrentDomainDirectory + "pic\\" + "StockItemPic" + "\\" + tableId + "\\";
                    break;
            }
            // Directory.CreateDirectory also builds any missing parent folders in one call.
            if (!System.IO.Directory.Exists(saveFolder))
            {
                System.IO.Directory.CreateDirectory(saveFolder);
            }
            return saveFolder + newFilePath;
        }

        /// <summary>
        /// 获取新的文件名（全路径）
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private string GetNewFileName(string src)
        {
            // Downloads without an explicit target all share this temp folder under the app
            // directory.
            string curPic = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "temp\\";
            if (!System.IO.Directory.Exists(curPic))
            {
                System.IO.Directory.CreateDirectory(curPic);
            }
            if (!curPic.EndsWith("\\"))
            {
                curPic += "\\";
            }

            int queryIndex = src.IndexOfAny(new char[] { '?', '#' });
            if (queryIndex >= 0)
            {
                src = src.Substring(0, queryIndex);
            }
            string fileName = System.IO.Path.GetFileNameWithoutExtension(src);
            string extensionName = System.IO.Path.GetExtension(src);
            // A URL path without an extension is saved as ".jpg", whatever the response content
            // is.
            if (string.IsNullOrEmpty(extensionName))
            {
                extensionName = ".jpg";
            }
            // An existing temp file with the same name is deleted first, so two downloads of
            // different URLs with the same file name overwrite each other.
            string pngName = curPic + fileName + extensionName;
            if (File.Exists(pngName))
            {
                File.Delete(pngName);
            }
            return pngName;
        }

        /// <summary>
        /// 用库存项的图片生成小图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="itemId"></param>
        public string ystp(string filePath, int itemId)
        {
            string retPath = string.Empty;
            // Thumbnails for an item live in a folder keyed by itemId. When that folder already
            // exists, it is emptied and rebuilt below unless the source file sits inside it.
            string newPath = AppConfig.CurrentDomainDirectory + "pic\\StockItemPic\\" + itemId + "\\";
            int m_NewWidth = 50;
            int m_NewHeight = 50;

            // Image.FromFile holds the source file open until m_Image is disposed in the finally
            // block.
            Image m_Image = Image.FromFile(filePath);
            int m_Width = 50;
            int m_Height = 50;
            int m_StartX = 0;
            int m_StartY = 0;
            // The copy rectangle is the whole source image from (0,0), so the picture is scaled,
            // never cropped.
            int m_CopyWidth = m_Image.Width;
            int m_CopyHeight = m_Image.Height;
            // Scales to fit a 50x50 box while keeping the aspect ratio, e.g. 200x100 gives 50x25
            // and 100x400 gives 12x50.
            if (((double)m_Image.Width / (double)m_Width) < ((double)m_Image.Height / (double)m_Height))
            {
                m_Height = m_NewHeight;
                // Integer division truncates, so 100x400 gives 100*50/400 = 12 pixels of width.
                m_Width = m_Image.Width * m_NewHeight / m_Image.Height;
            }
            else
            {
                m_Width = m_NewWidth;
                m_Height = m_Image.Height * m_NewWidth / m_Image.Width;
            }

            //生成绘图的画笔
            Image newImage = new Bitmap(m_Width, m_Height);
            // Everything drawn through gph lands in newImage, which is what gets saved below.
            Graphics gph = Graphics.FromImage(newImage);

            //设置高质量插值法
            gph.InterpolationMode = InterpolationMode.High;

            //设置高质量,低速度呈现平滑程度
            gph.SmoothingMode = SmoothingMode.HighQuality;

            //清空画布并以透明背景色填充
            gph.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            gph.DrawImage(m_Image, new Rectangle(0, 0, m_Width, m_Height), new Rectangle(m_StartX, m_StartY, m_CopyWidth, m_CopyHeight), GraphicsUnit.Pixel);
            try
            {
                //如果目录已经存在则先删除再建立
                // A source picture stored in this folder (TransPicture with ImageType.StockItemPic)
                // keeps the folder as it is, so the picture is not deleted.
                if (!System.IO.Directory.Exists(newPath))
                {
                    System.IO.Directory.CreateDirectory(newPath);
                }
                else if (!Path.GetFullPath(filePath).StartsWith(Path.GetFullPath(newPath), StringComparison.OrdinalIgnoreCase))
                {
                    // Read-only flags are cleared first so the recursive delete does not fail on
                    // them. Every file in the item's folder is removed, including earlier
                    // thumbnails.
                    string[] fs = System.IO.Directory.GetFiles(newPath);
                    if (fs != null)
                    {
                        foreach (string f in fs)
                        {
                            System.IO.File.SetAttributes(f, FileAttributes.Normal);//修改
                        }
                    }
                    System.IO.Directory.Delete(newPath, true);
                    System.IO.Directory.CreateDirectory(newPath);
                }
                FileInfo fi = new FileInfo(filePath);
                // The thumbnail name is the lower-cased source name with a "small_" prefix. It
                // gets the same ".jpg" rule as TransPicture, so "A.TIF" becomes "small_a.tif.jpg".
                string m_NewName = "small_" + fi.Name.ToLower().Trim();
                if (!m_NewName.EndsWith(".jpg") && !m_NewName.EndsWith(".jpeg")
                 && !m_NewName.EndsWith(".gif") && !m_NewName.EndsWith(".png") && !m_NewName.EndsWith(".bmp"))
                {
                    m_NewName += ".jpg";
                }

                // Removing the old thumbnail first keeps Save from failing on a locked or
                // read-only file of the same name.
                if (File.Exists(newPath + m_NewName))
                {
                    File.Delete(newPath + m_NewName);
                }
                // The save format follows the source's extension; any other extension saves
                // nothing yet still returns the path.
                string m_Suffix = filePath.Substring(filePath.LastIndexOf('.') + 1).ToUpper();//获取原文件后缀名
                // The suffix comes from the text after the last '.' of the original path,
                // upper-cased, so "a.Jpeg" gives "JPEG" and is saved as JPEG.
                if (m_Suffix == "JPG" || m_Suffix == "JPEG")
                {
                    newImage.Save(newPath + m_NewName, ImageFormat.Jpeg);
                }
                if (m_Suffix == "BMP")
                {
                    newImage.Save(newPath + m_NewName, ImageFormat.Bmp);
                }
                if (m_Suffix == "GIF")
                {
                    newImage.Save(newPath + m_NewName, ImageFormat.Gif);
                }
                if (m_Suffix == "PNG")
                {
                    newImage.Save(newPath + m_NewName, ImageFormat.Png);
                }

                // The full path is set only after the save steps, so any exception above leaves
                // retPath empty.
                retPath = newPath + m_NewName;
            }
            catch (System.Exception ex)
            {
                ExceptionLog.WriteLog(ex.Message);
            }
            finally
            {
                // All three GDI+ objects are released even when saving failed, which also frees
                // the lock on the source file.
                m_Image.Dispose();
                newImage.Dispose();
                gph.Dispose();
            }
            // If an exception happened, retPath is empty, so this Substring throws.
            return retPath.Substring(AppConfig.CurrentDomainDirectory.Length);
        }

        /// <summary>
        /// Reads the whole file into a byte array. It returns null for an empty name, a missing
        /// file, or a failure before the buffer is allocated.
        /// </summary>
        public byte[] GetImageToByteArrayByFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            System.IO.FileStream fs = null;
            byte[] data = null;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return null;
                }

                //如果文件是只读的，则无法删除，所以将只读属性修改为可读写的属性。
                SetFileAttribute(fileName);

                // The FileStream(path, FileMode) constructor asks for read-write access, which a
                // read-only file refuses; this is why the attribute is cleared just before.
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                // The buffer is sized from the file length at open time.
                int len = (int)fs.Length;
                data = new byte[len];
                // Reads once into a buffer the size of the file; a single Read call isn't
                // guaranteed to fill it.
                fs.Read(data, 0, len);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return data;
        }

        /// <summary>
        /// 修改文件属性
        /// </summary>
        /// <param name="fullFileName"></param>
        private static void SetFileAttribute(string fullFileName)
        {
            // Missing files are ignored, so callers can pass any path.
            if (System.IO.File.Exists(fullFileName))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fullFileName);
                // The attribute flags are tested by their text form. Assigning Normal clears every
                // other flag as well, such as Hidden or Archive, not only ReadOnly.
                if (fi.Attributes.ToString().IndexOf("ReadOnly") > -1)
                {
                    fi.Attributes = System.IO.FileAttributes.Normal;
                }
            }
        }
    }
}
