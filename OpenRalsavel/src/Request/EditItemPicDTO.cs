/*
 * Carries the seller, item codes, index and raw picture bytes with their name, which
 * UploadEditItemPicRequest sends.
 */
using System;

namespace Open.Ralsavel.Request
{
    public class EditItemPicDTO
    {
        public long? SellerUin { get; set; }

        public string ItemCode { get; set; }

        public string ItemLocalCode { get; set; }

        public long? Index { get; set; }

        public byte[] Pic { get; set; }

        public string PicName { get; set; }
    }
}
