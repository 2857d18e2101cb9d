using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DialogueEditor
{
    /// <summary>
    /// Converts caption text to the ROM's bytes and back: control codes, single characters and
    /// two-character pairs (dual tile encoding).
    /// </summary>
    static class DTEConverter
    {
        public static string[] Names = { "TERRA", "LOCKE", "CYAN", "SHADOW", "EDGAR", "SABIN", "CELES", "STRAGO", "RELM", "SETZER", "MOG", "GAU", "GOGO", "UMARO" };

        // Bytes used by the token that StringFromByte decoded last.
        public static int IndexAdvance = 1;

        // The text of every byte value. A tag holding {0} takes the next byte as its parameter;
        // unused values get a tag of their own so that any byte decodes to text that encodes back.
        private static readonly string[] Table =
        {
            "", "\r\n", "<A 0>", "<A 1>", "<A 2>", "<A 3>", "<A 4>", "<A 5>", "<A 6>", "<A 7>", "<A 8>", "<A 9>", "<A 10>", "<A 11>", "<A 12>", "<A 13>",
            "<PAUSE>", "<DELAY {0}>", "<KEY>", "<PAGE>", "<TAB {0}>", "<CHOICE>", "<TIMER {0}>", "<$17>", "<$18>", "<GOLD>", "<ITEM>", "<SPELL>", "<$1C>", "<$1D>", "<$1E>", "<$1F>",
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P",
            "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "a", "b", "c", "d", "e", "f",
            "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v",
            "w", "x", "y", "z", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "!", "?",
            "/", ":", "”", "’", "-", ".", ",", "…", ";", "#", "+", "(", ")", "%", "~", "*",
            "@", "♬", "=", "“", "<$74>", "<$75>", "<HOLY>", "×", "<LIGHTNING>", "<WIND>", "<EARTH>", "<ICE>", "<FIRE>", "<WATER>", "<POISON>", " ",
            "e ", " t", ": ", "th", "t ", "he", "s ", "er", " a", "re", "in", "ou", "d ", " w", " s", "an",
            "o ", " h", " o", "r ", "n ", "at", "to", " i", ", ", "ve", "ng", "ha", " m", "Th", "st", "on",
            "yo", " b", "me", "y ", "en", "it", "ar", "ll", "ea", "I ", "ed", " f", " y", "hi", "is", "es",
            "or", "l ", " c", "ne", "’s", "nd", "le", "se", " I", "a ", "te", " l", "pe", "as", "ur", "u ",
            "al", " p", "g ", "om", " d", "f ", " g", "ow", "rs", "be", "ro", "us", "ri", "wa", "we", "Wh",
            "et", " r", "nt", "m ", "ma", "I’", "li", "ho", "of", "Yo", "h ", " n", "ee", "de", "so", "gh",
            "ca", "ra", "n’", "ta", "ut", "el", "! ", "fo", "ti", "We", "lo", "e!", "ld", "no", "ac", "ce",
            "k ", " u", "oo", "ke", "ay", "w ", "!!", "ag", "il", "ly", "co", ". ", "ch", "go", "ge", "e…"
        };

        public static string StringFromByte(byte[] bytes, int index)
        {
            string text = Table[bytes[index]];
            IndexAdvance = text.Contains("{0}") ? 2 : 1;
            return IndexAdvance == 2 ? string.Format(text, bytes[index + 1]) : text;
        }

        // Returns the caption's bytes with the 0 terminator, or the single byte 0xFF when the
        // text can't be encoded.
        public static byte[] BytesFromString(string text)
        {
            byte[] error = new byte[] { 0xFF };
            List<byte> bytes = new List<byte>();
            // The RichTextBox gives line breaks back as "\n".
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            int i = 0;
            while (i < text.Length)
            {
                int code;
                int param = -1;
                if (text[i] == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end < 0)
                        return error;
                    string tag = text.Substring(i, end - i + 1);
                    code = Array.IndexOf(Table, tag);
                    Match m = Regex.Match(tag, @"^(<\w+ )(\d+)>$");
                    if (code < 0 && m.Success && int.TryParse(m.Groups[2].Value, out param) && param <= 255)
                        code = Array.IndexOf(Table, m.Groups[1].Value + "{0}>");
                    // A code that takes a parameter needs one, and no other code takes one.
                    if (code < 0 || (param < 0) == Table[code].Contains("{0}"))
                        return error;
                    i = end + 1;
                }
                else
                {
                    // A pair byte wherever the next two characters are one of the pairs.
                    code = i + 1 < text.Length ? Array.IndexOf(Table, text.Substring(i, 2)) : -1;
                    if (code >= 0)
                    {
                        i += 2;
                    }
                    else
                    {
                        code = Array.IndexOf(Table, text.Substring(i, 1));
                        if (code < 0)
                            return error;
                        i++;
                    }
                }
                bytes.Add((byte)code);
                if (param >= 0)
                    bytes.Add((byte)param);
            }
            bytes.Add(0);
            return bytes.ToArray();
        }
    }
}
