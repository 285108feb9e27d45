/*
 * Unit tests of content handling through TestApp's mediator. GetContentsBySectionQuery maps the
 * Content rows of the given sections into ContentDto objects with typed Properties, and
 * DuplicateBabyFieldsCommand adds copies of the baby inputs for each further baby in
 * App.User.NumberOfBabies. Store saves rows as the query will read them, with the properties kept
 * as a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace CysarexPregnancy.Tests
{
    public class ContentTests : IDisposable
    {
        private readonly TestApp app = new TestApp();

        [Fact]
        public void GetContentsBySectionMapsTheSectionsContentsInOrder()
        {
            Store(2, 2, new TextProperties { Type = ContentType.Text, Key = "user-email", Placeholder = "Email" });
            Store(1, 3, new HtmlProperties { Type = ContentType.HTML, Markup = "<p>One</p>" });
            Store(3, 1, new HtmlProperties { Type = ContentType.HTML, Markup = "<p>Other section</p>" });
            Store(1, 1, new DateProperties { Type = ContentType.Date, Key = "due-date", IncludeTime = true });

            // Section 3 is not asked for, so its content is left out.
            var contents = app.Mediator.Request(new GetContentsBySectionQuery(new List<int> { 1, 2 }));

            // The result is ordered by SortOrder across both sections, not grouped by section: (1,
            // order 1) date, (2, order 2) text, (1, order 3) HTML.
            Assert.Equal(new[] { 1, 2, 1 }, contents.Select(x => x.SectionId));
            // The stored JSON strings come back as their concrete property types.
            Assert.True(Assert.IsType<DateProperties>(contents[0].Properties).IncludeTime);
            Assert.Equal("Email", Assert.IsType<TextProperties>(contents[1].Properties).Placeholder);
            Assert.Equal("<p>One</p>", Assert.IsType<HtmlProperties>(contents[2].Properties).Markup);
            // Every content's Type matches the Type inside its Properties.
            Assert.All(contents, x => Assert.Equal(x.Properties.Type, x.Type));
        }

        [Fact]
        public void DuplicateBabyFieldsAddsTheBabyInputsOfEachFurtherBaby()
        {
            var contents = new List<ContentDto>
            {
                Input(1, new TextProperties { Type = ContentType.Text, Key = "baby-name", Label = "Baby name" }),
                Input(2, new RadioProperties { Type = ContentType.Radio, Key = "baby-gender", Label = "Gender", Options = new List<string> { "Boy", "Girl" } }),
                Input(1, new TextProperties { Type = ContentType.Text, Key = "user-email", Label = "Email" })
            };

            // With one baby the command returns the very list it was given, unchanged.
            App.User.NumberOfBabies = 1;
            Assert.Same(contents, app.Mediator.Execute(new DuplicateBabyFieldsCommand(contents)).Result);

            App.User.NumberOfBabies = 3;
            // With three babies each baby input gets two copies, numbered 1 and 2.
            var result = app.Mediator.Execute(new DuplicateBabyFieldsCommand(contents)).Result;

            var inputs = result.Select(x => (InputProperties)x.Properties).ToList();
            // Copy n of a field gets the key suffix "[n]" and the label suffix "(n + 1)"; the
            // sort-1 inputs and the copies of baby-name come before the sort-2 gender input and
            // its copies.
            Assert.Equal(new[] { "baby-name", "user-email", "baby-name[1]", "baby-name[2]", "baby-gender", "baby-gender[1]", "baby-gender[2]" }, inputs.Select(x => x.Key));
            Assert.Equal(new[] { "Baby name", "Email", "Baby name (2)", "Baby name (3)", "Gender", "Gender (2)", "Gender (3)" }, inputs.Select(x => x.Label));
            // The copies keep the radio's Options.
            Assert.Equal(new[] { "Boy", "Girl" }, ((RadioProperties)inputs[6]).Options);
            // The original input keeps its key, so the copies are made as new properties rather
            // than by renaming the given ones.
            Assert.Equal("baby-name", ((InputProperties)contents[0].Properties).Key);
        }

        private void Store(int sectionId, int sortOrder, IProperties properties)
        {
            app.Db.Save(new Content { SectionId = sectionId, SortOrder = sortOrder, Type = properties.Type, Properties = JsonConvert.SerializeObject(properties) });
        }

        private static ContentDto Input(int sortOrder, InputProperties properties)
        {
            return new ContentDto { SortOrder = sortOrder, Type = properties.Type, Properties = properties };
        }

        public void Dispose() => app.Dispose();
    }
}
