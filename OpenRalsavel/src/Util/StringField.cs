/*
 * A FormField for a plain text value that adds nothing beyond the base key and value.
 */
namespace Open.Ralsavel.Util
{
    public class StringField : FormField
    {
        public StringField()
        {

        }

        public StringField(string key, string value)
            : base(key, value)
        {

        }
    }
}
