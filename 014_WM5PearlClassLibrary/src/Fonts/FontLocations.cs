/*
 * Finds font-setting commands in a printer string with a regular expression and records each as a
 * named span of indexes, then reports the font in force at the index set through
 * IndexInPrinterString. A cursor into the span list only moves forward, so ascending indexes are
 * cheapest; moving back rewinds it to the start.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WM5PearlClassLibrary.Fonts
{
    public class FontLocations
    {
        /// <summary>
        /// Group 2 holds the font argument, either a 7–10 character file-style name or a digit 0–7,
        /// plus the two numbers after it; that whole text becomes the span's name.
        /// </summary>
        public const string regexFonts = @"(! U1 SETLP )(([A-Za-z0-9]{7,10}.[A-Za-z]{3}|[0-7]) [0-9] [0-9]{1,2})";
        public const int regexFontNameGroup = 2;

        private List<FontLocation> fontLocations = new List<FontLocation>();

        private int indexInPrinterString;
        private int indexInFontLocations;
        private string currentFont;

        /// <summary>
        /// Each span starts at its own group 2 and ends one before the next match's group 2; the
        /// last ends at input.Length. E.g. group 2 at 11 and 60 in a 100-character string gives
        /// (11, 59) and (60, 100). No match adds nothing; repeated calls append.
        /// </summary>
        public void ConstructFontLocations(string input)
        {
            Regex rgx = new Regex(FontLocations.regexFonts);
            Match lastMatch = null;

            MatchCollection matches = rgx.Matches(input);
            foreach (Match match in matches)
            {
                if (lastMatch != null)
                {
                    Add(new FontLocation(
                        lastMatch.Groups[FontLocations.regexFontNameGroup].Value,
                        lastMatch.Groups[FontLocations.regexFontNameGroup].Index,
                        match.Groups[FontLocations.regexFontNameGroup].Index - 1));
                }

                lastMatch = match;
            }

            if (lastMatch != null)
            {
                Add(new FontLocation(
                    lastMatch.Groups[FontLocations.regexFontNameGroup].Value,
                    lastMatch.Groups[FontLocations.regexFontNameGroup].Index,
                    input.Length));
            }
        }

        public int IndexInPrinterString
        {
            get
            {
                return indexInPrinterString;
            }

            set
            {
                // An unchanged index returns without recomputing CurrentFont, which also happens
                // when Add resets an index already at 0.
                if (value == indexInPrinterString)
                    return;

                if (value < indexInPrinterString)
                {
                    indexInPrinterString = 0;
                    indexInFontLocations = 0;
                }

                indexInPrinterString = value;

                GotoCorrectFontForPrinterStringIndex();
            }
        }

        public string CurrentFont
        {
            get
            {
                return currentFont;
            }
        }

        public void Add(FontLocation location)
        {
            fontLocations.Add(location);
            IndexInPrinterString = 0;
        }

        private void GotoCorrectFontForPrinterStringIndex()
        {
            currentFont = null;

            // A span reported as containing the index sets the font; one reported as after it ends
            // the search with CurrentFont null; passed spans are not revisited until a backward
            // move.
            while (indexInFontLocations < fontLocations.Count)
            {
                if (fontLocations[indexInFontLocations].Contains(indexInPrinterString))
                {
                    currentFont = fontLocations[indexInFontLocations].Name;
                    return;
                }

                if (fontLocations[indexInFontLocations].After(indexInPrinterString))
                {
                    return;
                }

                indexInFontLocations++;
            }
        }
    }
}
