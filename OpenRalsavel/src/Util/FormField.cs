/*
 * A plain key/value pair exposed through getter and setter methods rather than properties.
 * StringField and FileField build on it, and the parameterless constructor leaves both values
 * null.
 */
namespace Open.Ralsavel.Util
{
    public class FormField
    {
        private string _key;
        private string _value;

        public FormField()
        {

        }

        public FormField(string key, string value)
        {
            this._key = key;
            this._value = value;
        }

        public string getKey()
        {
            return _key;
        }

        public string getValue()
        {
            return _value;
        }

        public void setKey(string key)
        {
            _key = key;
        }

        public void setValue(string value)
        {
            _value = value;
        }
    }
}
