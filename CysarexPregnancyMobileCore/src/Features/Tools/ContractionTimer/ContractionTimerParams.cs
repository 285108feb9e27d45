/*
 * Holds the HTML help text for the contraction timer.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public static class ContractionTimerParams
    {
        /// <summary>
        /// This is a verbatim string, so each doubled quote becomes a single quote mark. The line
        /// breaks and leading spaces of each line are part of the value. The trailing run of break
        /// tags leaves empty space below the text when rendered.
        /// </summary>
        public const string HelperMarkup =
            @"When you feel a contraction beginning press the ""Start Timer"" button. When you no longer feel the contraction press the timer button again. 
                                           <br /><br />Simply repeat the process the next time you have another contraction. If you make a mistake, you can delete a contraction by clicking the record in the table and clicking the ""Delete"" button at the bottom of the details page. 
                                           <br /><br />The time from the beginning to the end of one contraction is call the duration. 
                                           <br /><br />The amount of time from the start of one contraction to the start of the next contraction is called the frequency or how far apart your contractions are.<br /><br /><br /><br /><br /><br />";
    }
}
