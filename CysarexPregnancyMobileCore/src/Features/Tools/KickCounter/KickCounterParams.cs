/*
 * String constants for the kick counter screens: two tab captions and an HTML help block. Being
 * const, each value is copied into the code of every caller at compile time, so a change here
 * takes effect only after that code is rebuilt.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public static class KickCounterParams
    {
        public const string SessionTabName = "New Session";
        public const string LogTabName = "History";
        /// <summary>
        /// A verbatim string, so the leading newline, the indentation and the line breaks are all
        /// part of the value along with the HTML tags.
        /// </summary>
        public const string HelperMarkup = @"
            <p>When you start your third trimester, it’s time to start counting. Pick a time each day to count ten kicks. Count the twists, jabs, pokes and flicks, but not the hiccups. By doing this daily you’ll begin to see what is normal for your baby. If you see a pattern that doesn’t seem right, call your doctor right away.</p><p>Here’s how you do it:</p>
            <ul>
                <li>Count the kicks every day, when your baby is most active.</li>
                <li>Baby will usually be most active after you eat, when you exercise or move around, and in the late evening.</li>
                <li>To get started, sit with your feet up or lie on your side. Count each of your baby’s movements as one kick and tap the foot on our app until you reach 10 movements. After a few days you will begin to see a pattern for your baby (how long it takes you to get to ten).</li>
                <li>The American Congress of Obstetricians and Gynecologists (ACOG) recommend that you should feel at least 10 movements in two hours. Although, most babies will have 10 movements in roughly 30 minutes.</li>
                <li>If you don’t feel 10 movements during a 2 hour counting period, call your doctor immediately.</li>
            </ul>
            </br></br></br></br>";
    }
}
