/*
 * Tests SyncAppConfigurationCommand against an in-process HttpListener that plays the
 * configuration server. The constructor points the static AppSettings.ApiUrl at a free loopback
 * port, starts accepting requests and stores what an earlier sync would have left. Each test sets
 * `served` and then calls Sync, which runs the command and waits for the SectionsUpdatedMessage.
 * Serve answers every request with `served`, whatever its path, and records the request's URL in
 * `requests`. A changed version must replace sections, contents, layouts and defaults but keep the
 * user's own answers; an equal version must change nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Features.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Layouts;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Shared.Configuration;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Forms;
using Cysarex.Pregnancy.Shared.Layouts;
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Shared.Sections;

namespace CysarexPregnancy.Tests
{
    public class ConfigurationSyncTests : IDisposable
    {
        private readonly TestApp app = new TestApp();
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> requests = new List<string>();
        /// <summary>
        /// Set by each test before Sync; Serve serializes whatever it holds when a request comes
        /// in, so a null here would be sent as JSON null.
        /// </summary>
        private AppConfiguration served;

        public ConfigurationSyncTests()
        {
            var port = FreePort();
            // HttpListener only accepts prefixes that end in "/", so the same address, with its
            // trailing slash, serves as both the app's base URL and the listener's prefix.
            AppSettings.ApiUrl = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(AppSettings.ApiUrl);
            listener.Start();
            // Only one accept is pending at a time; Serve starts the next one each time a request
            // arrives.
            listener.BeginGetContext(Serve, null);
            App.IsOnline = true;

            // What an earlier sync stored: version 1 with one section, a layout and a default, and the user's own answer.
            app.Files.SaveToFile("CurrentVersion.txt", "1");
            var oldSection = new Section { Name = "Old", Type = SectionType.Education };
            app.Db.Save(oldSection);
            app.Db.Save(new Content { SectionId = oldSection.Id, Type = ContentType.HTML, Properties = "{\"markup\":\"old\"}" });
            app.Db.Save(new Layout { Key = LayoutKey.LogCell, Template = "old" });
            // The IsDefault row is the server's default for "baby-gender"; the row below has no
            // IsDefault and is the user's own answer, which a sync must keep.
            app.Db.Save(new FormResponse { Key = "baby-gender", Value = "Girl", IsDefault = true });
            app.Db.Save(new FormResponse { Key = "user-first-name", Value = "Ann" });
        }

        [Fact]
        public void ChangedVersionReplacesSectionsContentsLayoutsAndDefaults()
        {
            // Version "2" differs from the stored "1", so everything the server sends must replace
            // what is stored.
            served = Configuration("2", "New");

            var message = Sync();

            // Exactly one request is made, and it passes the stored version as currentVersion.
            Assert.Equal("Pregnancy/Configuration?currentVersion=1", requests.Single());
            Assert.Equal("2", app.Files.Files["CurrentVersion.txt"]);
            var section = app.Db.Set<Section>().Single();
            Assert.Equal(new[] { "New" }, message.Sections.Select(x => x.Name));
            // Single fails if the "Old" section is still there; the message's section has the Id
            // of the stored "New" section.
            Assert.Equal(section.Id, message.Sections.Single().Id);
            var contents = app.Mediator.Request(new GetContentsBySectionQuery(section.Id));
            Assert.Equal("<p>New</p>", Assert.IsType<HtmlProperties>(contents[0].Properties).Markup);
            // The contents come back in SortOrder, with Properties of their concrete types:
            // HtmlProperties first, then RadioProperties with both options.
            Assert.Equal(new[] { "Yes", "No" }, Assert.IsType<RadioProperties>(contents[1].Properties).Options);
            Assert.Equal(2, app.Db.Set<Content>().Count());
            Assert.Equal("New", app.Db.Set<Layout>().Single().Template);
            // The default "Girl" is replaced by the form's DefaultValue "Boy", while the user's
            // "Ann" is still returned for "user-first-name".
            Assert.Equal("Boy", app.Db.Set<FormResponse>().Single(x => x.IsDefault).Value);
            Assert.Equal("Ann", app.Mediator.Request(new GetFormResponseQuery("user-first-name")));
            // Three PhoneNumber rows are stored after the sync, although the served configuration
            // holds no phone numbers.
            Assert.Equal(3, app.Db.Set<PhoneNumber>().Count());
        }

        [Fact]
        public void SameVersionKeepsWhatIsStored()
        {
            // The served version equals the stored "1", so the served "New" section, layout and
            // default must be ignored.
            served = Configuration("1", "New");

            var message = Sync();

            // The message is still sent, carrying the stored "Old" section.
            Assert.Equal("Old", message.Sections.Single().Name);
            Assert.Equal("Old", app.Db.Set<Section>().Single().Name);
            Assert.Equal("old", app.Db.Set<Layout>().Single().Template);
            Assert.Equal("Girl", app.Db.Set<FormResponse>().Single(x => x.IsDefault).Value);
            Assert.Equal("1", app.Files.Files["CurrentVersion.txt"]);
        }

        private SectionsUpdatedMessage Sync()
        {
            // The recorder is set up before Execute, so a message raised during Execute itself is
            // also caught.
            var received = app.Record<SectionsUpdatedMessage>();
            app.Mediator.Execute(new SyncAppConfigurationCommand());
            // Polls every 50 ms and gives up after 200 tries, about 10 seconds; Assert.Single then
            // fails if no message, or more than one, came in.
            for (var i = 0; i < 200 && received.Count == 0; i++)
            {
                Thread.Sleep(50);
            }
            return Assert.Single(received);
        }

        /// <summary>
        /// Builds a configuration whose section name, log-cell layout template and HTML markup
        /// ("&lt;p&gt;name&lt;/p&gt;") all come from name, plus a radio content (SortOrder 2) and
        /// the default "Boy" for "baby-gender".
        /// </summary>
        private static AppConfiguration Configuration(string version, string name)
        {
            var radio = new RadioProperties { Type = ContentType.Radio, Key = "has-multiple-babies", Options = new List<string> { "Yes", "No" } };
            return new AppConfiguration
            {
                Version = version,
                Layouts = new List<LayoutDto> { new LayoutDto { Key = LayoutKey.LogCell, Template = name } },
                Forms = new List<FormDto> { new FormDto { Key = "baby-gender", DefaultValue = "Boy" } },
                Sections = new List<SectionTreeDto>
                {
                    new SectionTreeDto
                    {
                        Name = name, Type = SectionType.Education, SortOrder = 1,
                        Contents = new List<ContentDto>
                        {
                            new ContentDto { Type = ContentType.HTML, SortOrder = 1, Properties = new HtmlProperties { Type = ContentType.HTML, Markup = $"<p>{name}</p>" } },
                            new ContentDto { Type = ContentType.Radio, SortOrder = 2, Properties = radio }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// EndGetContext throws once Dispose has closed the listener, and the catch then ends the
        /// chain of accepts; the next accept starts before this request is answered.
        /// </summary>
        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }

            // Callbacks of BeginGetContext run on thread-pool threads, so the shared list is only
            // changed under a lock.
            lock (requests)
            {
                // The leading slash is dropped, giving for example
                // "Pregnancy/Configuration?currentVersion=1".
                requests.Add(context.Request.RawUrl.TrimStart('/'));
            }
            // Serializes with JsonConfiguration.SerializerSettings rather than Json.NET's default
            // settings.
            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(served, JsonConfiguration.SerializerSettings));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port; the probe is stopped so that
        /// HttpListener can bind that port.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// The listener is closed first, which makes a pending Serve callback return before TestApp
        /// is disposed.
        /// </summary>
        public void Dispose()
        {
            listener.Close();
            app.Dispose();
        }
    }
}
