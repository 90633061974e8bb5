/*
 * Carries a malformed-CSV exception to a parse-error handler, together with an action preset by
 * the raiser that the handler may overwrite through Action.
 */
using System;

namespace NetShop.Common
{
	public class ParseErrorEventArgs : EventArgs
	{
		private MalformedCsvException _error;
		private ParseErrorAction _action;
		
        public ParseErrorEventArgs(MalformedCsvException error, ParseErrorAction defaultAction)
		{
			_error = error;
			_action = defaultAction;
		}
		
        public MalformedCsvException Error
		{
			get { return _error; }
		}
		
        public ParseErrorAction Action
		{
			get { return _action; }
			set { _action =value; }
		}
	}
}
