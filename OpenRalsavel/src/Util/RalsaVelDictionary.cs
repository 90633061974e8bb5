/*
 * A string dictionary whose added Add overloads turn typed values into strings and drop any entry
 * whose key or value is null or empty.
 */
using System;
using System.Collections.Generic;

namespace Open.Ralsavel.Util
{
    public class RalsaVelDictionary : Dictionary<string, string>
    {
        /// <summary>
        /// 日期时间样式
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public RalsaVelDictionary()
        {
        }

        public RalsaVelDictionary(IDictionary<string, string> dictionary)
            : base(dictionary)
        {
        }

        public void Add(string key, object value)
        {
            string result;

            // Values are matched by their runtime type, and a boxed int, long, double, bool or
            // DateTime passes its nullable test. For example, true becomes "true", and a DateTime
            // is written as yyyy-MM-dd HH:mm:ss.
            if (value == null)
                result = null;
            else if (value is string)
                result = (string)value;
            else if (value is DateTime?)
                result = ((DateTime?)value).Value.ToString(DATE_TIME_FORMAT);
            else if (value is int?)
                result = ((int?)value).Value.ToString();
            else if (value is long?)
                result = ((long?)value).Value.ToString();
            else if (value is double?)
                result = ((double?)value).Value.ToString();
            else if (value is bool?)
                result = ((bool?)value).Value.ToString().ToLower();
            else
                result = value.ToString();

            // Because result is a string, this call selects the string overload below, so a null
            // result is dropped there rather than stored.
            Add(key, result);
        }

        public void Add(string key, string value)
        {
            // Entries with an empty key or value are skipped without error, but a duplicate key
            // still throws because base.Add is used. This overload hides the base method instead
            // of overriding it, so calls made through IDictionary reach Dictionary's own Add and
            // skip this filter.
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                base.Add(key, value);
        }
    }
}
