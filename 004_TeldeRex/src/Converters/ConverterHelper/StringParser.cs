/*
 * Splits a string on one separator character, and a backslash just before a separator keeps that
 * separator inside the piece.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TeldeRex.Converters.ConverterHelper
{
    public static class StringParser
    {
        public static List<string> ParsString(string str, string parser)
        {
            List<string> l = new List<string>();
            // Only the first character of parser is used for splitting, so parser must not be
            // empty. For example, "a\,b,,c" with "," gives "a,b" and "c".
            string[] words = str.Split(parser.ToCharArray()[0]);
            string currentWord = "";
            for (int i = 0; i < words.Length; i++)
            {
                currentWord += words[i];
                if (currentWord.EndsWith(@"\"))
                {
                    if (i != words.Length - 1)
                        currentWord = currentWord.Remove(currentWord.Length - 1) + parser;
                    else
                        l.Add(currentWord);
                }
                else
                {
                    // Empty pieces from adjacent separators are dropped here.
                    if (!string.IsNullOrEmpty(currentWord)) l.Add(currentWord);
                    currentWord = "";
                }
            }
            return l;
        }

        public static string[] ParsStringToArray(string str, string parser)
        {
            return ParsString(str, parser).ToArray();
        }
    }
}
