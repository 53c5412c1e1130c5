namespace WM5PearlClassLibrary.Fonts
{
    /// <summary>
    /// Contains all know font encodings
    /// </summary>
    public class FontEncodings
    {
        /// <summary>
        /// Western European (Latin-1)
        /// </summary>
        public const string WesternEurope = "iso-8859-1";

        /// <summary>
        /// Central/Eastern European (Latin-2)
        /// </summary>
        public const string WesternCentralEurope = "iso-8859-2";

        /// <summary>
        /// South European (Latin-3)
        /// </summary>
        public const string WesternEuropeSouthEuropean = "iso-8859-3";

        /// <summary>
        /// North European (Latin-4)
        /// </summary>
        public const string WesternEuropeBaltic = "iso-8859-4";

        /// <summary>
        /// Cyrillic
        /// </summary>
        public const string Cyrillic = "iso-8859-5";

        /// <summary>
        /// Arabic
        /// </summary>
        public const string Arabic = "iso-8859-6";

        /// <summary>
        /// Greek
        /// </summary>
        public const string Greek = "iso-8859-7";

        /// <summary>
        /// Hebrew
        /// </summary>
        public const string Hebrew = "iso-8859-8";

        /// <summary>
        /// Western European (Latin-5, Turkish)
        /// </summary>
        public const string WesternEuropeAmendedTurkish = "iso-8859-9";

        /// <summary>
        /// Western European (Latin-6, Nordic)
        /// </summary>
        public const string WesternEuropeNordic = "iso-8859-10";

        /// <summary>
        /// Thai
        /// </summary>
        public const string Thai = "iso-8859-11";

        /// <summary>
        /// Baltic and Polish (Latin-7)
        /// </summary>
        public const string BalticPlusPolish = "iso-8859-13";

        /// <summary>
        /// Celtic (Irish, Scottish, Welsh; Latin-8)
        /// </summary>
        public const string CelticIrishScottishWelsh = "iso-8859-14";

        /// <summary>
        /// Western European (Latin-9)
        /// </summary>
        public const string EuroSignAddedToISO_8859_1 = "iso-8859-15";

        /// <summary>
        /// Central European (Latin-10)
        /// </summary>
        public const string CentralEuropean = "iso-8859-16";
    }
}
