/*
 * Filter and paging values for a product search. Every number and date is nullable, so an unset
 * field can be told apart from zero, and FindSpuListBySpuInfoRequest leaves unset fields out of
 * the request.
 */
using System;

namespace Open.Ralsavel.Request
{
    public class FindSpuListBySpuInfoDTO
    {
        public long? CreatorUin
        {
            get;
            set;
        }
        public long? ClassId
        {
            get;
            set;
        }
        public string ProductName
        {
            get;
            set;
        }
        /// <summary>
        /// Passed through as given; FindSpuListBySpuInfoRequest treats an empty string the same as
        /// null.
        /// </summary>
        public string ProductStates
        {
            get;
            set;
        }
        public long? BizId
        {
            get;
            set;
        }
        /// <summary>
        /// The request writes all four time bounds as "yyyy-MM-dd HH:mm:ss" from the DateTime as
        /// stored, with no time-zone conversion.
        /// </summary>
        public DateTime? CreateTimeFrom
        {
            get;
            set;
        }
        public DateTime? CreateTimeTo
        {
            get;
            set;
        }
        public DateTime? LastUpdateTimeFrom
        {
            get;
            set;
        }
        public DateTime? LastUpdateTimeTo
        {
            get;
            set;
        }
        public int? NeedParseAttr
        {
            get;
            set;
        }
        /// <summary>
        /// The request sends paging values only when they are set, and it applies no defaults or
        /// range checks.
        /// </summary>
        public int? PageIndex
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
    }
}
