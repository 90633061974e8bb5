namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 名称/值对，列表和下拉框按Name显示、按Value取值(DisplayMember = "Name", ValueMember = "Value")
    /// </summary>
    public class Bean
    {
        public Bean()
        {
        }

        public Bean(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }
}
