/*
 * Holds seven counters for upload, download and synchronization progress. Each counter is a
 * private int exposed through a plain get/set property with no checks, so callers set each count
 * on its own.
 */
namespace NetShop.Client.DTO
{
    public class DataInfoDTO
    {
        /// <summary>
        /// Every counter is set to zero, which is the value an int field already has, so a new
        /// instance reports zero for all seven counts.
        /// </summary>
        public DataInfoDTO()
        {
            waitUploadCount = 0;  
            uploadFailCount = 0;
            unFinishUploadCount = 0;
            unFinishDownloadCount = 0;
            downloadFailCount = 0;
            waitSynchCount = 0;
            synchFailCount = 0; 
        }

        /// <summary>
        /// 待上传数量
        /// </summary>
        private int waitUploadCount;

        /// <summary>
        /// 待上传数量
        /// </summary>
        public int WaitUploadCount
        {
            get { return waitUploadCount; }
            // Any int is accepted, including negatives. Nothing ties this count to the other six,
            // so they can disagree.
            set { waitUploadCount = value; }
        }

        /// <summary>
        /// 上传失败数量
        /// </summary>
        private int uploadFailCount;

        /// <summary>
        /// 上传失败数量
        /// </summary>
        public int UploadFailCount
        {
            get { return uploadFailCount; }
            // A failure count here is not subtracted from WaitUploadCount or UnFinishUploadCount;
            // callers keep the two in step themselves.
            set { uploadFailCount = value; }
        }

        /// <summary>
        /// 未完成上传数量
        /// </summary>
        private int unFinishUploadCount;

        /// <summary>
        /// 未完成上传数量
        /// </summary>
        public int UnFinishUploadCount
        {
            get { return unFinishUploadCount; }
            set { unFinishUploadCount = value; }
        }

        /// <summary>
        /// 未完成下载数量
        /// </summary>
        private int unFinishDownloadCount;

        /// <summary>
        /// 未完成下载数量
        /// </summary>
        public int UnFinishDownloadCount
        {
            get { return unFinishDownloadCount; }
            set { unFinishDownloadCount = value; }
        }

        /// <summary>
        /// 下载失败数量
        /// </summary>
        private int downloadFailCount;

        /// <summary>
        /// 下载失败数量
        /// </summary>
        public int DownloadFailCount
        {
            get { return downloadFailCount; }
            // Set on its own, like UploadFailCount; the download counters are not reconciled with
            // each other here.
            set { downloadFailCount = value; }
        }

        /// <summary>
        /// 待同步数量
        /// </summary>
        private int waitSynchCount;

        /// <summary>
        /// 待同步数量
        /// </summary>
        public int WaitSynchCount
        {
            get { return waitSynchCount; }
            set { waitSynchCount = value; }
        }
        /// <summary>
        /// 同步失败数量
        /// </summary>
        private int synchFailCount;

        /// <summary>
        /// 同步失败数量
        /// </summary>
        public int SynchFailCount
        {
            get { return synchFailCount; }
            // Like the other setters, this stores the value unchanged, with no lower or upper
            // bound.
            set { synchFailCount = value; }
        }
    }
}
