// Stand-in for the obfuscator's string helper jWGXisceA76oAKi7OP (hidden strings of 009's TeldeRexDomainContext).
// No key or string table exists here, so the hidden text cannot be had: every look-up gives no text. The text is empty
// rather than null because the hidden strings are also the keys of the query's parameter dictionary, which takes no
// null key; the RIA stand-in fails a query with no operation name through the operation's error path.
using System;

public static class jWGXisceA76oAKi7OP
{
    public static class q5F0eDIfLEUuAAc56f
    {
        public static string IIOcQ3CbLx(int number)
        {
            return string.Empty;
        }
    }
}
