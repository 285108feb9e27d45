/*
 * Wraps an HTML fragment in a minimal page whose body style takes its alignment, font and color
 * from a MarkupParams instance.
 */
using System.Text.RegularExpressions;

namespace Cysarex.Pregnancy.Mobile.Core.Layout
{
    public static class MarkupBuilder
    {
        private const string MarkupTemplate = @"
                <html>
                <head>
                <style>
                    * { 
                        margin: 0; 
                        padding: 0; 
                    }
                    body { 
                        text-align: [[text-align]];
                        font-family: [[font-family]];
                        font-size: [[font-size]];
                        color: [[color]];
                    }
                </style>
                </head>
                <body>
                    [[value]]
                </body>
                </html>
            ";

        public static string Build(string value, MarkupParams markupParams)
        {
            // The template loses all its whitespace before substitution, so spaces inside inserted
            // values survive, e.g. a FontFamily of "Helvetica Neue". A null parameter removes its
            // placeholder. The value goes in last and unescaped, so any placeholders it contains
            // are not replaced.
            return Regex.Replace(MarkupTemplate, @"\s+", string.Empty)
                .Replace("[[text-align]]", markupParams.TextAlign)
                .Replace("[[font-family]]", markupParams.FontFamily)
                .Replace("[[font-size]]", markupParams.FontSize)
                .Replace("[[color]]", markupParams.Color)
                .Replace("[[value]]", value);
        }
    }
}
