// Stand-in for the obfuscator's string helper jWGXisceA76oAKi7OP (hidden strings of 009's TeldeRexDomainContext).
// No key or string table exists here, so the hidden text cannot be had: every look-up fails, naming the string's number.
using System;

public static class jWGXisceA76oAKi7OP
{
    public static class q5F0eDIfLEUuAAc56f
    {
        public static string IIOcQ3CbLx(int number)
        {
            throw new NotSupportedException("Hidden string " + number + " is not available: the obfuscator's string table is not part of this build.");
        }
    }
}
