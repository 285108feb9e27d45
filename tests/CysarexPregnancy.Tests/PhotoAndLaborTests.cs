/*
 * Checks the photo albums, the after-baby photo, the labor stage and position pagers, and the
 * upcoming classes list, all through the Phone command driver. Stored results are checked against
 * the app itself, using photos read back through IAsyncMediator and files under
 * App.DocumentsDirectory. Intents sent to other apps are checked in phone.Log. The class tests
 * depend on process-wide settings (AppSettings.ClassApiUrl and App.IsOnline), and the offline test
 * restores them in a finally block so that later tests see the server again.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace CysarexPregnancy.Tests
{
    public class PhotoAndLaborTests
    {
        [Fact]
        public void APhotoIsSavedWithItsCaptionAndDateAndListedInItsAlbumOnly()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                // An album with no photos shows its empty-state text.
                Assert.Contains("\"Use this tool to track your bump progress!\"", phone.Do("tap tools", "tap Bump Photos"));
                // Grid cell 0 starts the add flow. After the photo is saved the grid holds two
                // cells, and cell 1 opens the new photo's details.
                phone.Do("tap addPhotoButton", "item photos_grid 0", "tap btnTakePhoto", "type txtTitle Week 26", "tap txtBirthDate", "date 2027-01-04");
                var album = phone.Do("tap btnSubmit");

                Assert.Contains("GridView #photos_grid items=2", album);
                // Assert.Single over all stored photos also shows that no second record was
                // written for another album.
                var photo = Assert.Single(App.Resolve<IAsyncMediator>().Request(new GetItemsQuery<PhotoAlbumPhoto>()));
                Assert.Equal(("Bump Photos", "Week 26", new DateTime(2027, 1, 4)), (photo.AlbumName, photo.Description, photo.Date));
                // Photo.Path is relative to App.DocumentsDirectory, inside a folder named
                // photo-album- followed by the album name.
                Assert.Equal("photo-album-Bump Photos", Path.GetFileName(Path.GetDirectoryName(photo.Path)));
                Assert.True(File.Exists(Path.Combine(App.DocumentsDirectory, photo.Path)));
                // The first btn_share, on the album, shares every photo as SEND_MULTIPLE. The
                // second, on the details screen, shares the single photo as SEND.
                var details = phone.Do("tap btn_share", "item photos_grid 1");
                // The stored date 2027-01-04 is shown in the long form, month name then a
                // two-digit day: January 04, 2027.
                Assert.Contains("TextView #lblDate \"January 04, 2027\"", details);
                Assert.Contains("TextView #lblCaption \"Week 26\"", details);

                // shared as content URIs the receiving app may read, one photo or all
                phone.Do("tap btn_share");
                // The space in the album folder name appears as %20 in the content URI.
                const string uri = "content://cysarex.pregnancy.mobile.droid.fileprovider/my_images/photo-album-Bump%20Photos/";
                Assert.Contains("android.intent.action.SEND_MULTIPLE type=image/* android.intent.extra.STREAM=[" + uri, phone.Log);
                Assert.Contains("android.intent.action.SEND type=image/* android.intent.extra.STREAM=" + uri, phone.Log);

                // a photo whose file is gone opens and leaves its details and edit form
                File.Delete(Path.Combine(App.DocumentsDirectory, photo.Path));
                // This opens the details and edit screens for a photo whose file was just deleted,
                // then backs out of both. The log must hold no [error] line afterward.
                phone.Do("back", "item photos_grid 1", "tap btn_edit", "back", "back");
                Assert.DoesNotContain("[error]", phone.Log);

                // The Ultrasound album still shows its empty state, so the bump photo is listed
                // only in its own album.
                Assert.Contains("\"Use this tool to easily view your ultrasound photos in one place.\"", phone.Do("tap tools", "tap Ultrasound Photos"));
            }
        }

        [Fact]
        public void AfterDeliveryTheBabyPhotoIsAddedOnTheWeekByWeekScreen()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(-7)))
            {
                // Seven days past the due date, the delivered button is offered and switches the
                // week view to the after-baby page.
                Assert.Contains("TextView #lblTitle \"Baby is Born!\"", phone.Do("tap btnDelivered"));
                phone.Do("tap layoutPhoto", "tap btnChooseExisting", "type txtTitle Hello");

                // After saving, the after-baby photo view holds a loaded bitmap in place of a
                // resource image.
                Assert.Contains("ImageView #afterbabyphoto img=bitmap", phone.Do("tap btnSubmit"));
                // Leaving the week and coming back rebuilds the page from stored data. The caption
                // shown on the photo's details then proves the photo was saved, not only
                // displayed.
                Assert.Contains("TextView #lblCaption \"Hello\"", phone.Do("tap btnPreviousWeek", "tap btnNextWeek", "tap layoutPhoto"));
            }
        }

        [Fact]
        public void TheLaborStagesPagerShowsEachStage()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(20)))
            {
                var first = phone.Do("tap tools", "tap Labor", "tap Labor Stages");
                // The pager starts on its first of five pages, and every listed label and
                // background on that page is checked.
                Assert.Contains("ViewPager #viewpager page 1/5", first);
                foreach (var line in new[] { "#lblHeader \"First Stage\"", "#lblStageHeader \"Early\"", "#lblStageDetails \"Dilation: 0 to 5 cm • Effacement: 0–100%\"",
                    "#lblWeeksPregnant \"7–8 Hours\"", "#containDialImage bg=x1Adial", "#containContractionImage bg=x1Acontraction",
                    "#lblConDurationNum \"30-40 Seconds\"", "#lblConFrequencyNum \"5-20 Minutes\"", "\"Decision-making phase. Is this real labor?\"" })
                    Assert.Contains(line, first);

                // Paging to index 3 shows the Second Stage header and its own dial background.
                var pushing = phone.Do("page viewpager 3");
                Assert.Contains("#lblHeader \"Second Stage\"", pushing);
                Assert.Contains("#containDialImage bg=x2dial", pushing);
            }
        }

        [Fact]
        public void LaborPositionsGoFromTheEmptyStateToThePager()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(20)))
            {
                // The tool first shows an empty state whose button, askSiriButton, reads View
                // Labor Positions.
                Assert.Contains("Button #askSiriButton \"View Labor Positions\"", phone.Do("tap tools", "tap Labor", "tap Labor Positions"));

                var first = phone.Do("tap askSiriButton");
                Assert.Contains("ViewPager #vPager page 1/9", first);
                Assert.Contains("TextView #lbl_header \"Side-Lying with Peanut Ball\"", first);
                Assert.Contains("ImageView #img_photo img=peanutBall", first);
                Assert.Contains("TextView #lbl_footer \"The peanut ball is helpful", first);
                // After paging to index 8, the first position's header is gone from the screen.
                Assert.DoesNotContain("Peanut Ball", phone.Do("page vPager 8"));
            }
        }

        [Fact]
        public void UpcomingClassesListTheServersClassesAndOpenTheirDetails()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                var list = phone.Do("tap educationResources", "tap Upcoming Classes");
                // The titles are read in screen order, so the Assert.Equal on sequences checks
                // both the set of classes and their order.
                var titles = list.Split('\n').Where(x => x.Contains("#upcoming_classes_listitem_title")).Select(x => x.Trim());
                Assert.Equal(new[] { "Big Brother & Big Sister", "Breastfeeding Basics", "Childbirth Preparation", "Infant CPR" }.Select(x => $"TextView #upcoming_classes_listitem_title \"{x}\""), titles);

                // The expected date is built with the app's own
                // ClassDetailsMarkupCommandHandler.GetDate, so the test does not hard-code the
                // date format or the time-zone conversion.
                var april = new ClassSessionDto { StartDate = new DateTime(2030, 4, 2, 15, 0, 0, DateTimeKind.Utc) };
                // The first session shows N/A for both date and time. The second shows a date but
                // no time.
                Assert.Contains($"WebView \"Breastfeeding Basics Positions, latch and how to know your baby is getting enough milk. Sessions Date: N/A Time: N/A " +
                    $"Date: {ClassDetailsMarkupCommandHandler.GetDate(april)} Time: N/A Register\"", phone.Do("item upcoming_classes_listview 1"));
            }
        }

        [Fact]
        public void WithoutTheClassServerOrOfflineTheAppSaysSoAndLetsTheUserGoBack()
        {
            // The configured URL is saved here so the finally block can restore it for later
            // tests.
            var url = AppSettings.ClassApiUrl;
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                try
                {
                    // Loopback port 1 refuses connections, which sends the app down its error
                    // path.
                    AppSettings.ClassApiUrl = "http://127.0.0.1:1/classes";
                    var screen = phone.Do("tap educationResources", "tap Upcoming Classes");
                    Assert.Contains("\"An error has occurred while processing your request. Please try again later.\"", screen);
                    // Dismissing the error leaves the user on the Upcoming Classes screen.
                    Assert.Contains("Upcoming Classes", phone.Do("tap OK"));

                    // Going offline leads to a different message than a failed request does.
                    App.IsOnline = false;
                    screen = phone.Do("back", "tap Upcoming Classes");
                    Assert.Contains("\"You are currently offline, and we could not retrieve your data. Please check your Internet connection and try reloading.\"", screen);
                    // After OK, no dialog remains on the screen.
                    Assert.DoesNotContain("-- dialog", phone.Do("tap OK"));
                }
                finally
                {
                    AppSettings.ClassApiUrl = url;
                    App.IsOnline = true;
                }
            }
        }
    }
}
