/*
 * Wraps a FindSpuListBySpuInfoDTO and flattens it into request parameters. GetParameters starts
 * from the base request's entries and adds one key per DTO field that is set, skipping null
 * numbers and dates and null or empty strings. Dates are written in a fixed pattern and numbers
 * with ToString. The DTO is read afresh on each call, so replacing it through the DTO property
 * takes effect the next time parameters are built.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class FindSpuListBySpuInfoRequest : RalsaVelRequest
    {

        /// <summary>
        /// Backing field shared by the constructor and the DTO property.
        /// </summary>
        private FindSpuListBySpuInfoDTO _dto;

        public FindSpuListBySpuInfoDTO DTO
        {
            get
            {
                return _dto;
            }
            set
            {
                _dto = value;
            }
        }

        /// <summary>
        /// The DTO must be non-null when GetParameters runs, because every check there reads a DTO
        /// member directly.
        /// </summary>
        public FindSpuListBySpuInfoRequest(FindSpuListBySpuInfoDTO findSpuListBySpuInfoDTO)
        {
            _dto = findSpuListBySpuInfoDTO;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            // Null numbers are left out rather than sent as zero; a value explicitly set to 0 is
            // still sent, as "0".
            if (DTO.CreatorUin.HasValue)
            {
                dictionary.Add("creatorUin", DTO.CreatorUin.Value.ToString());
            }
            if (DTO.ClassId.HasValue)
            {
                dictionary.Add("classId", DTO.ClassId.Value.ToString());
            }
            if (!string.IsNullOrEmpty(DTO.ProductName))
            {
                dictionary.Add("productName", DTO.ProductName);
            }
            if (!string.IsNullOrEmpty(DTO.ProductStates))
            {
                dictionary.Add("productStates", DTO.ProductStates);
            }
            if (DTO.BizId.HasValue)
            {
                dictionary.Add("bizId", DTO.BizId.Value.ToString());
            }
            if (DTO.CreateTimeFrom.HasValue)
            {
                // HH gives the hour on a 24-hour clock, so a 3 pm time is written with hour 15 and
                // no AM/PM marker.
                dictionary.Add("createTimeFrom", DTO.CreateTimeFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (DTO.CreateTimeTo.HasValue)
            {
                dictionary.Add("createTimeTo", DTO.CreateTimeTo.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (DTO.LastUpdateTimeFrom.HasValue)
            {
                dictionary.Add("lastUpdateTimeFrom", DTO.LastUpdateTimeFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (DTO.LastUpdateTimeTo.HasValue)
            {
                dictionary.Add("lastUpdateTimeTo", DTO.LastUpdateTimeTo.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Sent as the integer's text, e.g. 1 becomes "1"; no meaning is assigned to the values
            // here.
            if (DTO.NeedParseAttr.HasValue)
            {
                dictionary.Add("needParseAttr", DTO.NeedParseAttr.Value.ToString());
            }
            if (DTO.PageIndex.HasValue)
            {
                dictionary.Add("pageIndex", DTO.PageIndex.Value.ToString());
            }
            if (DTO.PageSize.HasValue)
            {
                dictionary.Add("pageSize", DTO.PageSize.Value.ToString());
            }
            // Returns the dictionary the base built, now holding the added entries.
            return dictionary;
        }
    }
}
