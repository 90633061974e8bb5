/*
 * Request for the child categories of a parent category. The parent ID is optional and is sent as
 * navigationId only when set.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 获得类目列表
    /// </summary>
    public class NavigationChildListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 父类目ID
        /// </summary>
        public long? NavigationId
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves NavigationId null, so no navigationId key is sent.
        /// </summary>
        public NavigationChildListRequest()
        {
        }

        /// <summary>
        /// Takes an int and widens it to the long? property; an ID beyond the int range has to be
        /// set through the property instead.
        /// </summary>
        public NavigationChildListRequest(int navigationId)
        {
            this.NavigationId = navigationId;

        }


        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            if (NavigationId.HasValue)
            {
                dictionary.Add("navigationId", NavigationId.Value.ToString());
            }
            return dictionary;
        }
    }
}
