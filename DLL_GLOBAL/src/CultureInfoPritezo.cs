/*
 * Extends CultureInfo with five codes that are computed on first use. Each code is found by
 * matching the culture's Name exactly, and with case, against its own switch table. Each public
 * property checks its backing field for null, fills it from the matching private lookup method,
 * then returns the cached value. An unmatched name still yields a non-null empty string or "-1",
 * so in single-threaded use each lookup runs at most once per property and instance. Name is fixed
 * at construction, so cached values never go stale. The tables cover different sets of names, so a
 * culture can have a code in one property and an empty one in another.
 */
using System;
using System.Globalization;

namespace DLL_GLOBAL
{
    public class CultureInfoPritezo : CultureInfo
    {
        /// <summary>
        /// Backing caches for the properties below. Null means not yet computed; once set, they are
        /// never cleared.
        /// </summary>
        string valCodMsgDB = null;
        string valCodArchivio = null;
        string valCodManualistica = null;
        /// <summary>
        /// Holds the text returned by ottieniCodPellatraDos, not a number. CodPellatraDos converts
        /// it on every read.
        /// </summary>
        string valCodPellatraDos = null;
        string valNomePellatraDos = null;
       
        /// <summary>
        /// Both constructors only forward to CultureInfo, which throws for an unknown culture id or
        /// name, so every instance has a Name to switch on.
        /// </summary>
        public CultureInfoPritezo(int culture) : base(culture) { }

        public CultureInfoPritezo(string name): base(name) { }

        public string CodMsgDB
        {
            get
            {
                // The empty string from the default branch is not null, so an unmatched culture is
                // also computed only once and then served from the cache.
                if (valCodMsgDB == null)
                  valCodMsgDB = ottieniCodMsgDB();

                return valCodMsgDB;
            }
        }

        /// <summary>
        /// Only this instance's CultureInfo.Name selects the code. No fallback to a parent or
        /// neutral culture is tried.
        /// </summary>
        private string ottieniCodMsgDB()
        {
            // The match is exact and case-sensitive on the full Name. A culture named "en-US"
            // matches no case and gets "", while "nl-BE" and "nl" get different codes because each
            // has its own case.
            switch (Name)
            {
                case "en" :
                    return "ENG";
                
                case "it" :
                    return "ITA";
                
                case "fr" :
                    return "FRA";
                
                case "es" :
                    return "ESP";
                
                case "de"  :
                    return "GER";

                case "nl-BE":
                    return "BEL";

                case "nl":
                    return "NED";

                case "ja" :
                    return "JAP";

                case "zh-CN":
                    return "CHI";

                case "ko":
                    return "KOR";

                case "ru":
                    return "RUS";

                case "sk":
                    return "SVK";

                case "bg":
                    return "BGR";

                case "da":
                    return "DAN";

                 case "et":
                    return "ETI";

                case "fi":
                    return "FIN";

                case "el":
                    return "ELL";

                case "lv":
                    return "LVI";

                case "lt":
                    return "LTH";

                case "pl":
                    return "PLK";

                case "pt":
                    return "PTB";

                case "pt-BR":
                    return "BRA";

                case "cs":
                    return "CSY";

                case "ro":
                    return "ROM";

                case "sl":
                    return "SLV";

                case "sv":
                    return "SVE";

                case "hu":
                    return "HUN";

                case "hr":
                    return "HRV";

                case "tr":
                    return "TRK";

                case "no":
                    return "NOR";

                case "th":
                    return "THA";

                default:
                    // Unlisted cultures get an empty code rather than null or an exception, so
                    // callers must test for empty.
                    return "";
            }
        }

        public string CodArchivio
        {
            get
            {
                if (valCodArchivio == null)
                  valCodArchivio = ottieniCodArchivio();

                return valCodArchivio;
            }
        }

        private string ottieniCodArchivio()
        {
            // Each listed name maps to itself, so the result is either Name unchanged or, for any
            // other culture, an empty string. For example, "th" has a code in CodMsgDB but yields
            // "" here.
            switch (Name)
            {
                case "en" :
                    return "en";
                
                case "it" :
                    return "it";
                
                case "fr" :
                    return "fr";
                case "es" :
                    return "es";
                case "de"  :
                    return "de";
                case "nl-BE":
                    return "nl-BE";
                case "nl":
                    return "nl";
                case "ja" :
                    return "ja";
                case "zh-CN":
                    return "zh-CN";
                case "ko":
                    return "ko";
                case "ru":
                    return "ru";
                case "sk":
                    return "sk";
                case "bg":
                    return "bg";
                case "da":
                    return "da";
                 case "et":
                    return "et";
                case "fi":
                    return "fi";
                case "el":
                    return "el";
                case "lv":
                    return "lv";
                case "lt":
                    return "lt";
                case "pl":
                    return "pl";
                case "pt":
                    return "pt";
                case "pt-BR":
                    return "pt-BR";
                case "cs":
                    return "cs";
                case "ro":
                    return "ro";
                case "sl":
                    return "sl";
                case "sv":
                    return "sv";
                case "hu":
                    return "hu";
                case "hr":
                    return "hr";
                case "tr":
                    return "tr";
                case "no":
                    return "no";
                default:
                    return "";
            }
        }

        public string CodManualistica
        {
            get
            {
                // Same caching rule as CodMsgDB: an empty result is cached too.
                if (valCodManualistica == null)
                  valCodManualistica = ottieniCodManualistica();

                return valCodManualistica;
            }
        }


        private string ottieniCodManualistica()
        {
            // Most results are two letters, but "zh-CN" gives the three-letter "CHI", so callers
            // cannot assume a fixed length.
            switch (Name)
            {
                case "bg":
                    return "BG";
                case "da":
                    return "DA";
                case "et":
                    return "ET";
                case "fi":
                    return "FI";
                case "fr":
                    return "FR";
                case "de":
                    return "TE";
                case "el":
                    return "GR";
                case "it":
                    return "IT";
                case "lv":
                    return "LV";
                case "lt":
                    return "LT";
                case "nl":
                    return "OL";
                case "pl":
                    return "PL";
                case "pt":
                    return "PT";
                case "pt-BR":
                    return "BR";
                case "en":
                    return "IN";
                case "cs":
                    return "CZ";
                case "ro":
                    return "RM";
                case "sk":
                    return "SK";
                case "sl":
                    return "SL";
                case "es":
                    return "SP";
                case "sv":
                    return "SV";
                case "hu":
                    return "HU";
                case "ru":
                    return "RU";
                case "no":
                    return "NO";
                case "zh-CN":
                    return "CHI";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Exposed as int although the table stores text. The cached string is parsed with
        /// Convert.ToInt16 on every read, and the resulting short widens to int.
        /// </summary>
        public int CodPellatraDos
        {
            get
            {
                if (valCodPellatraDos == null)
                  valCodPellatraDos = ottieniCodPellatraDos();

                // The parse drops leading zeros. For example, "fi" caches "07" and this returns 7,
                // while an unmatched culture caches "-1" and returns -1.
                return Convert.ToInt16(valCodPellatraDos);
            }
        }

        private string ottieniCodPellatraDos()
        {
            // Assigns the numbers 0 to 22, one per listed culture, so each value appears only once
            // in this table.
            switch (Name)
            {
                case "it":
                    return "00";

                case "en":
                    return "01";

                case "de":
                    return "02";

                case "fr":
                    return "03";

                case "es":
                    return "04";

                case "pt":
                    return "05";

                case "nl":
                    return "06";

                case "fi":
                    return "07";

                case "sv":
                    return "08";

                case "no":
                    return "09";

                case "da":
                    return "10";

                case "tr":
                    return "11";

                case "pl":
                    return "12";

                case "el":
                    return "13";

                case "sl":
                    return "14";

                case "zh-CN":
                    return "15";

                case "ru":
                    return "16";

                case "hr":
                    return "17";

                case "sk":
                    return "18";

                case "ja":
                    return "19";

                case "bg":
                    return "20";

                case "ro":
                    return "21";

                case "hu":
                    return "22";

                default:
                    // Kept as text so that it parses to -1, just as the other entries parse to
                    // their numbers.
                    return "-1";
            }
        }

        /// <summary>
        /// Unlike CodPellatraDos, this returns the cached string directly, with no conversion.
        /// </summary>
        public string NomePellatraDos
        {
            get
            {
                if (valNomePellatraDos == null)
                  valNomePellatraDos = ottieniNomePellatraDos();

                return valNomePellatraDos;
            }
        }


        /// <summary>
        /// Covers the same cultures as the number list, plus "cs". So "cs" gets a name here while
        /// CodPellatraDos returns -1 for it. Other names give an empty string.
        /// </summary>
        private string ottieniNomePellatraDos()
        {
            // The values are free-form display text in mixed languages and spellings, not codes
            // meant to be parsed or compared with the other tables.
            switch (Name)
            {
                case "it":
                    return "italiano";

                case "en":
                    return "english";

                case "de":
                    return "deutsch";

                case "fr":
                    return "français";

                case "es":
                    return "español";

                case "pt":
                    return "português";
                
                case "nl":
                    return "nederland";
                
                case "fi":
                    return "suomi";

                case "sv":
                    return "svenska";

                case "no":
                    return "norsk";

                case "da":
                    return "dansk";

                case "tr":
                    return "türkçe";

                case "pl":
                    return "polski";

                case "el":
                    return "greek";

                case "sl":
                    return "sloveno";

                case "zh-CN":
                    return "chinese";

                case "ru":
                    return "russian";

                case "hr":
                    return "hrvatski";

                case "sk":
                    return "cesky";

                 case "ja":
                    return "japanese";

                case "bg":
                    return "bulgaro";

                case "ro":
                    return "rumeno";

                case "hu":
                    return "ungherese";

                case "cs":
                    return "ceko";

                default:
                    return "";
            }
        }        
    }
}
