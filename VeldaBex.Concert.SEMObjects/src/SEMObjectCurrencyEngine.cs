/*
 * Converts between currency code strings, the Currency enum and a CultureInfo for each currency.
 * GetCurrency turns a code such as "usd" into an enum member and falls back to Currency.Other.
 * GetDisplayCurrency turns a member back into its name. GetCultureInfoByCurrency picks a fixed
 * culture for a member, or gives null when none is listed or the lookup fails. The three static
 * methods share no state and can be called in any order, so a code string can go through
 * GetCurrency first and then through either of the others.
 */
using System;
using System.Globalization;

namespace VeldaBex.Concert.SEMObjects
{
    public static class SEMObjectCurrencyEngine
    {
        /// <summary>
        /// Matching is by member name only and ignores case, because the input is upper-cased
        /// first: "usd" becomes "USD" and gives Currency.USD, while "xyz" gives Currency.Other. A
        /// null argument throws at the ToUpperInvariant call.
        /// </summary>
        public static Currency GetCurrency(string currency)
        {
            currency = currency.ToUpperInvariant();
            // Enum.IsDefined with a string checks member names exactly, so the upper-casing above
            // is what lets lower-case input match. A numeric string such as "5" is not a name, so
            // it falls through to Other instead of being parsed as a value.
            if (Enum.IsDefined(typeof(Currency), currency))
            {
                // Parse cannot fail here, since IsDefined has already confirmed the name.
                return (Currency)Enum.Parse(typeof(Currency), currency);
            }

            return Currency.Other;
        }

        public static string GetDisplayCurrency(Currency currency)
        {
            // Gives the member name, so Currency.USD becomes "USD" and Other becomes "Other". This
            // is the same spelling GetCurrency accepts, so the two round-trip for any named
            // member.
            return currency.ToString();
        }

        /// <summary>
        /// Each listed currency maps to one fixed culture name, and a currency used in several
        /// countries gets a single representative culture. The result is null for Other, for any
        /// unlisted member, or when the culture cannot be created.
        /// </summary>
        public static CultureInfo GetCultureInfoByCurrency(Currency currency)
        {
            CultureInfo cultureInfo;
            // CultureInfo.GetCultureInfo throws CultureNotFoundException when the culture name is
            // not available on the running platform, and the try turns that into a null result
            // instead of an error.
            try
            {
                switch (currency)
                {
                    case Currency.CNY:
                        cultureInfo = CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case Currency.USD:
                        cultureInfo = CultureInfo.GetCultureInfo("en-US");
                        break;
                    case Currency.GBP:
                        cultureInfo = CultureInfo.GetCultureInfo("en-GB");
                        break;
                    case Currency.CAD:
                        cultureInfo = CultureInfo.GetCultureInfo("en-CA");
                        break;
                    case Currency.EUR:
                        // The euro is tied to an Irish English culture, not to the language of any
                        // one euro country.
                        cultureInfo = CultureInfo.GetCultureInfo("en-IE");
                        break;
                    case Currency.JPY:
                        cultureInfo = CultureInfo.GetCultureInfo("ja-JP");
                        break;
                    case Currency.CHF:
                        cultureInfo = CultureInfo.GetCultureInfo("de-CH");
                        break;
                    case Currency.VEF:
                        cultureInfo = CultureInfo.GetCultureInfo("es-VE");
                        break;
                    case Currency.COP:
                        cultureInfo = CultureInfo.GetCultureInfo("es-CO");
                        break;
                    case Currency.HKD:
                        cultureInfo = CultureInfo.GetCultureInfo("zh-HK");
                        break;
                    case Currency.SEK:
                        cultureInfo = CultureInfo.GetCultureInfo("sv-SE");
                        break;
                    case Currency.TRY:
                        cultureInfo = CultureInfo.GetCultureInfo("tr-TR");
                        break;
                    case Currency.NOK:
                        cultureInfo = CultureInfo.GetCultureInfo("nb-NO");
                        break;
                    case Currency.DKK:
                        cultureInfo = CultureInfo.GetCultureInfo("da-DK");
                        break;
                    case Currency.CLP:
                        cultureInfo = CultureInfo.GetCultureInfo("es-CL");
                        break;
                    case Currency.AUD:
                        cultureInfo = CultureInfo.GetCultureInfo("en-AU");
                        break;
                    case Currency.ILS:
                        cultureInfo = CultureInfo.GetCultureInfo("he-IL");
                        break;
                    case Currency.AED:
                        cultureInfo = CultureInfo.GetCultureInfo("ar-AE");
                        break;
                    case Currency.ARS:
                        cultureInfo = CultureInfo.GetCultureInfo("es-AR");
                        break;
                    case Currency.BOB:
                        cultureInfo = CultureInfo.GetCultureInfo("es-BO");
                        break;
                    case Currency.BRL:
                        cultureInfo = CultureInfo.GetCultureInfo("pt-BR");
                        break;
                    case Currency.CRC:
                        cultureInfo = CultureInfo.GetCultureInfo("es-CR");
                        break;
                    case Currency.CZK:
                        cultureInfo = CultureInfo.GetCultureInfo("cs-CZ");
                        break;
                    case Currency.GTQ:
                        cultureInfo = CultureInfo.GetCultureInfo("es-GT");
                        break;
                    case Currency.HNL:
                        cultureInfo = CultureInfo.GetCultureInfo("es-HN");
                        break;
                    case Currency.HUF:
                        cultureInfo = CultureInfo.GetCultureInfo("hu-HU");
                        break;
                    case Currency.INR:
                        cultureInfo = CultureInfo.GetCultureInfo("hi-IN");
                        break;
                    case Currency.ISK:
                        cultureInfo = CultureInfo.GetCultureInfo("is-IS");
                        break;
                    case Currency.KRW:
                        cultureInfo = CultureInfo.GetCultureInfo("ko-KR");
                        break;
                    case Currency.MOP:
                        cultureInfo = CultureInfo.GetCultureInfo("zh-MO");
                        break;
                    case Currency.MXN:
                        cultureInfo = CultureInfo.GetCultureInfo("es-MX");
                        break;
                    case Currency.MYR:
                        cultureInfo = CultureInfo.GetCultureInfo("ms-MY");
                        break;
                    case Currency.NIO:
                        cultureInfo = CultureInfo.GetCultureInfo("es-NI");
                        break;
                    case Currency.NZD:
                        cultureInfo = CultureInfo.GetCultureInfo("en-NZ");
                        break;
                    case Currency.PEN:
                        cultureInfo = CultureInfo.GetCultureInfo("es-PE");
                        break;
                    case Currency.PHP:
                        cultureInfo = CultureInfo.GetCultureInfo("en-PH");
                        break;
                    case Currency.PLN:
                        cultureInfo = CultureInfo.GetCultureInfo("pl-PL");
                        break;
                    case Currency.PYG:
                        cultureInfo = CultureInfo.GetCultureInfo("es-PY");
                        break;
                    case Currency.QAR:
                        cultureInfo = CultureInfo.GetCultureInfo("ar-QA");
                        break;
                    case Currency.RON:
                        cultureInfo = CultureInfo.GetCultureInfo("ro-RO");
                        break;
                    case Currency.RUB:
                        cultureInfo = CultureInfo.GetCultureInfo("ru-RU");
                        break;
                    case Currency.SAR:
                        cultureInfo = CultureInfo.GetCultureInfo("ar-SA");
                        break;
                    case Currency.SGD:
                        cultureInfo = CultureInfo.GetCultureInfo("en-SG");
                        break;
                    case Currency.THB:
                        cultureInfo = CultureInfo.GetCultureInfo("th-TH");
                        break;
                    case Currency.TWD:
                        cultureInfo = CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case Currency.UYU:
                        cultureInfo = CultureInfo.GetCultureInfo("es-UY");
                        break;
                    // YEF resolves to es-VE, the same culture as VEF above.
                    case Currency.YEF:
                        cultureInfo = CultureInfo.GetCultureInfo("es-VE");
                        break;
                    case Currency.ZAR:
                        cultureInfo = CultureInfo.GetCultureInfo("en-ZA");
                        break;

                    // Currency.Other and any member without a case here end up null, so callers
                    // must check for null before formatting with the result.
                    default:
                        cultureInfo = null;
                        break;
                }
            }
            catch
            {
                // Any exception from the lookup gives null, the same as an unlisted currency, so a
                // caller cannot tell the two cases apart.
                cultureInfo = null;
            }

            // GetCultureInfo returns a cached read-only instance, so a caller that wants to change
            // its number format must clone it first.
            return cultureInfo;
        }
    }
}
