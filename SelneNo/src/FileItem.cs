/*
 * Holds an uploaded file's name and bytes exactly as given, and works out a MIME type from the
 * first bytes of the content, never from the file name's extension.
 */
using System;

namespace SelneNo
{
    /// <summary>
    /// 上传的文件：文件名和文件内容；MIME 类型由内容的文件头判断
    /// </summary>
    public class FileItem
    {
        private string fileName;
        private byte[] content;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="content">文件内容</param>
        public FileItem(string fileName, byte[] content)
        {
            this.fileName = fileName;
            // The array reference is stored, not copied, so later changes by the caller show up in
            // GetContent and GetMimeType.
            this.content = content;
        }

        public string GetFileName()
        {
            return fileName;
        }

        public byte[] GetContent()
        {
            return content;
        }

        /// <summary>
        /// JPEG、GIF、PNG、BMP 按文件头识别，其它为 application/octet-stream
        /// </summary>
        public string GetMimeType()
        {
            // Null content is treated as empty and so reports application/octet-stream.
            byte[] c = content ?? new byte[0];
            // Only the leading bytes are compared, in this order. The BMP test needs just "BM", so
            // any content starting with those two letters is reported as image/bmp.
            if (c.Length >= 3 && c[0] == 0xFF && c[1] == 0xD8 && c[2] == 0xFF)
                return "image/jpeg";
            if (c.Length >= 3 && c[0] == 'G' && c[1] == 'I' && c[2] == 'F')
                return "image/gif";
            if (c.Length >= 4 && c[0] == 0x89 && c[1] == 'P' && c[2] == 'N' && c[3] == 'G')
                return "image/png";
            if (c.Length >= 2 && c[0] == 'B' && c[1] == 'M')
                return "image/bmp";
            return "application/octet-stream";
        }
    }
}
