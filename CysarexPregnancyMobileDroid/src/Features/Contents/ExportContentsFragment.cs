/*
 * Shows a section's form contents read-only with Export and Edit buttons, and turns stored answers
 * into a PDF export. Initialize must run before the view is created, because OnCreateView reads
 * the section key and ShowReadonlyContents reads the content list. Export checks storage
 * permission and shows a progress view. It then builds ExportSection objects: the journal and
 * prenatal-visit keys pull every child section through Mediator queries, while any other key
 * exports the current contents with answers read through the input handler. Edit swaps the same
 * child container over to an editable ContentsFragment and hides the buttons, and the section key
 * doubles as the export title and file name.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Envoc.Core.Common.Commands;
using Plugin.Permissions.Abstractions;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Extensions;
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Shared.Tools;
using Android.Support.V4.App;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents
{
    /// <summary>
    /// Child content always sits in the layoutContents container through ChildFragmentManager, and
    /// both the read-only view and the edit view replace whatever is already there.
    /// </summary>
    public class ExportContentsFragment : BaseFragment
    {
        /// <summary>
        /// Section key passed to Initialize, also used as the export title, which is why title
        /// checks below compare it against both display names and keys.
        /// </summary>
        string sectionKey;
        /// <summary>
        /// Source of stored answers for GetFormattedResponse; MakeDynamicExport overwrites it with
        /// a resolved ContentInputHandler, and that replacement stays for the rest of the
        /// fragment's life.
        /// </summary>
        IInputHandler inputHandler;
        /// <summary>
        /// Most recently created child fragment; CreateContentsFragment sets it and so do its
        /// callers.
        /// </summary>
        ContentsFragment contentsFragment;
        /// <summary>
        /// Contents supplied by Initialize; the read-only and export paths pass them through
        /// DuplicateBabyFieldsCommand, while the edit path uses a copy of the list.
        /// </summary>
        List<ContentDto> contents;
        Button btnExport;
        Button btnEdit;
        ScrollView scrollView;
        LinearLayout buttonContainer;

        /// <summary>
        /// OnCreateView and the export path read these values, so this must run before the view is
        /// created.
        /// </summary>
        public void Initialize(string sectionKey, List<ContentDto> contents, IInputHandler inputHandler)
        {
            this.sectionKey = sectionKey;
            this.inputHandler = inputHandler;
            this.contents = contents;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ExportContentsFragment, container, false);

            btnExport = view.FindViewById<Button>(Resource.Id.btnExport);
            btnEdit = view.FindViewById<Button>(Resource.Id.btnEdit);
            scrollView = view.FindViewById<ScrollView>(Resource.Id.scrollView);
            buttonContainer = view.FindViewById<LinearLayout>(Resource.Id.buttonContainer);

            // Only the key forms are matched here, not the display titles checked during export;
            // Invisible hides the button but still reserves its space, unlike Gone used in
            // HandleEditClicked.
            if (sectionKey == "tools-pregnancy-journal" || sectionKey == "prenatal-visits")
            {
                btnEdit.Visibility = ViewStates.Invisible;
            }

            ShowReadonlyContents();

            return view;
        }

        /// <summary>
        /// Subscribes the button handlers; Deconfigure removes the same delegates, so each
        /// Configure needs a matching Deconfigure or a click would run its handler twice.
        /// </summary>
        protected override void Configure()
        {
            btnExport.Click += HandleExportClicked;
            btnEdit.Click += HandleEditClicked;
        }

        protected override void Deconfigure()
        {
            btnExport.Click -= HandleExportClicked;
            btnEdit.Click -= HandleEditClicked;
        }

        void ShowReadonlyContents()
        {
            // Result blocks the calling thread until the command finishes; the duplicated list
            // becomes read-only items whose text comes from GetFormattedResponse, so displayed
            // answers are read through whatever inputHandler is current.
            contentsFragment = CreateContentsFragment(ContentHelper.ConvertToReadonlyContents(Mediator.Execute(new DuplicateBabyFieldsCommand(contents)).Result, GetFormattedResponse));
            ChildFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.layoutContents, contentsFragment)
                .Commit();
        }

        /// <summary>
        /// Looks up the stored value by the input's key and formats it for that input; the export
        /// code treats a null result as an unanswered input.
        /// </summary>
        string GetFormattedResponse(InputProperties inputProps)
        {
            return FormHelper.FormatResponse(inputProps, inputHandler.GetValue(inputProps.Key));
        }

        /// <summary>
        /// Flow: permission check, progress view, section building, then the Export goes to
        /// DownloadExportPdfCommand, whose callback dismisses the progress view.
        /// </summary>
        async void HandleExportClicked(object sender, EventArgs e)
        {
            // Without storage permission the export stops here with an alert, before any progress
            // view is shown.
            var hasPermission = await PermissionHelper.Check(Permission.Storage);
            if (!hasPermission)
            {
                new AlertView().ShowError("This tool requires Storage permission.", "OK");
                return;
            }

            var progress = ProgressView.ShowLoading(Activity);

            // Awaiting a short background delay hands control back to the UI thread so the
            // progress view can be drawn before the section building below, which runs
            // synchronously after the await resumes.
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                return true;
            });

            // The section key serves as the title; a key of prenatal-visits gives the file name
            // prenatal-visits.pdf, and any spaces in a title become underscores.
            var titleExtra = GetNavigationTitle();

            //Create Export Object
            var export = new Export
            {
                Filename = string.Format("{0}.pdf", titleExtra.Replace(" ", "_"))
            };

            // Journal and prenatal visits export one PDF section per child section; empty child
            // sections are dropped inside MakeMultipleExportSections, but the download still runs
            // even if none remain.
            if (titleExtra == "Journal" || titleExtra == "tools-pregnancy-journal" || titleExtra == "Prenatal Visits" || titleExtra == "prenatal-visits")
            {
                foreach (var section in MakeMultipleExportSections())
                {
                    export.Sections.Add(section);
                }
            }
            else
            {
                var section = MakeExportSection();
                var compareAmt = 0;
                // The labor instructions section also collects its HTML items as responses, so it
                // needs more than four entries before exporting, while other sections need at
                // least one; with exactly four entries the labor export ends here.
                if (section.Title == "Dr. Instructions for Labor" || section.Title == "dr-instructions-for-labor")
                {
                    compareAmt = 4;
                }

                // When the threshold is not met, the progress view is dismissed and the method
                // returns with no message and no file.
                if (section.InputResponses.Count > compareAmt)
                {
                    // A second MakeExportSection call builds the section again rather than reusing
                    // the one counted above.
                    export.Sections.Add(MakeExportSection());
                }
                else
                {
                    progress.Dismiss();
                    return;
                }
            }

            // The progress view is dismissed from the command's completion callback, not after the
            // await returns.
            await Mediator.ExecuteAsync(new DownloadExportPdfCommand(export), (r) =>
            {
                progress.Dismiss();
            });
        }

        void HandleEditClicked(object sender, EventArgs e)
        {
            // The edit fragment gets its own list object, but the ContentDto items are the same
            // instances as in contents.
            var contentList = new List<ContentDto>();
            contentList.AddRange(contents);

            // Unlike the read-only path, the raw contents go to the editor without
            // DuplicateBabyFieldsCommand or read-only conversion.
            contentsFragment = CreateContentsFragment(contentList);

            // Gone removes the button bar from the layout and the scroll view's margins are then
            // zeroed so it can take the freed space; if its layout params are not LinearLayout
            // params the cast gives null and the margin step is skipped.
            buttonContainer.Visibility = ViewStates.Gone;

            (scrollView.LayoutParameters as LinearLayout.LayoutParams)?.SetMargins(0, 0, 0, 0);
            ChildFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.layoutContents, contentsFragment)
                .Commit();
        }

        /// <summary>
        /// Resolves a new ContentsFragment from the container, stores it in the field as well as
        /// returning it, and passes the empty string and false straight through to its Initialize.
        /// </summary>
        ContentsFragment CreateContentsFragment(List<ContentDto> contents)
        {
            contentsFragment = App.Resolve<ContentsFragment>();
            contentsFragment.Initialize(contents, inputHandler, string.Empty, false);

            return contentsFragment;
        }

        /// <summary>
        /// Builds one ExportSection per child section for the journal or prenatal-visit tools, and
        /// any other title returns an empty list. Section names and content lists are kept in two
        /// parallel lists and re-paired by index i, so both must be filled in the same order.
        /// </summary>
        List<ExportSection> MakeMultipleExportSections()
        {
            var trackerSection = new ExportSection();
            trackerSection.Title = GetNavigationTitle();
            var export = new List<ExportSection>();
            if (trackerSection.Title == "Journal" || trackerSection.Title == "tools-pregnancy-journal")
            {
                var i = 0;
                var contentList = new List<List<ContentDto>>();
                var sections = new List<string>();

                // Each child section of the journal parent has its contents loaded here and
                // formatted later through MakeDynamicExport.
                var journalSections = Mediator.Request(new GetSectionsByParentIdQuery(58));
                foreach (var sect in journalSections)
                {
                    sections.Add(sect.Name);
                    contentList.Add(Mediator.Request(new GetContentsBySectionQuery(sect.Id)));
                }
                
                foreach (var contentSection in contentList)
                {
                    var sect = MakeDynamicExport(sections[i], contentSection);
                    // Sections without any answered input are left out of the PDF.
                    if (sect.InputResponses.Count > 0)
                    {
                        export.Add(sect);
                    }
                    i++;
                }
            }
            else if (trackerSection.Title == "Prenatal Visits" || trackerSection.Title == "prenatal-visits")
            {
                var i = 0;
                var contentList = new List<List<ContentDto>>();
                var sections = new List<string>();
                var prenatalSections = Mediator.Request(new GetSectionsByParentIdQuery(142));

                // All custom questions are loaded once and then filtered per section by StartWeek
                // below.
                var prenatalVisitQuestions = Mediator.Request(new GetAllQuestionAnswerQuery());
                var visits = Mediator.Request(new GetAllPrenatalVisitQuery());
                foreach (var sect in prenatalSections)
                {
                    var qa = new List<QuestionAndAnswer>();
                    var list = new List<ContentDto>();
                    sections.Add(sect.Name);
                    
                    // Each visit section key selects the custom questions stored for that
                    // section's start week, with the first visit (weeks 4 to 7) stored under week
                    // 0; key prenatal-visit-20-23 picks questions with StartWeek 20, and an
                    // unlisted key adds none.
                    if (sect.Key == "prenatal-visit-4-7")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 0).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-8-11")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 8).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-12-15")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 12).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-16-19")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 16).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-20-23")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 20).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-24-27")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 24).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-28-29")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 28).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-30-31")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 30).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-32-33")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 32).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-34-35")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 34).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-36")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 36).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-37")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 37).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-38")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 38).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-39")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 39).ToList();
                        CreateTextProperty(list, qa);
                    }
                    else if (sect.Key == "prenatal-visit-40")
                    {
                        qa = prenatalVisitQuestions.Where(x => x.StartWeek == 40).ToList();
                        CreateTextProperty(list, qa);
                    }

                    // Loads the section's form contents; below, each input whose label matches a
                    // visit field has its Properties replaced by a TextProperties whose
                    // Placeholder holds the saved answer.
                    var contentSection = Mediator.Request(new GetContentsBySectionQuery(sect.Id));
                    foreach (var c in contentSection)
                    {
                        var visit = new PrenatalVisit();
                        var inputProp = c.Properties as InputProperties;

                        if (inputProp != null)
                        {
                            // The fresh TextProperties carries only the label and the saved value;
                            // a null label becomes empty, so none of the label comparisons below
                            // can match it.
                            var textPropCopy = new TextProperties();
                            if (inputProp.Label != null)
                            {
                                textPropCopy.Label = inputProp.Label;
                            }
                            else
                            {
                                textPropCopy.Label = "";
                            }

                            // The first visit is stored under week 0, matching the question filter
                            // above, so a section starting at week 4 asks for visit 0.
                            if (sect.StartWeek == 4)
                            {
                                visit = Mediator.Request(new GetPrenatalVisitQuery(0));
                            }
                            else
                            {
                                visit = Mediator.Request(new GetPrenatalVisitQuery(sect.StartWeek));
                            }

                            // With no saved visit for this week, every item keeps the Properties
                            // it was loaded with.
                            if (visit != null)
                            {
                                // The weight comes from the WeightLog linked by WeightLogId; if
                                // none matches, the My Weight item keeps its original properties.
                                var weightLog = Mediator.Request(new GetItemQuery<WeightLog>(x => x.Id == visit.WeightLogId));

                                if (textPropCopy.Label == "Date")
                                {
                                    // A null date yields a null Placeholder, which
                                    // MakePrenatalExport skips.
                                    textPropCopy.Placeholder = visit.Date?.ToLocalDateString();
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "Baby's Due Date")
                                {
                                    textPropCopy.Placeholder = visit.DueDate;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "Weeks Pregnant")
                                {
                                    textPropCopy.Placeholder = visit.WeeksPregnant;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "My Weight" && weightLog != null)
                                {
                                    textPropCopy.Placeholder = weightLog.Amount.ToString();
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "What were the results of my lab tests?")
                                {
                                    textPropCopy.Placeholder = visit.LabResults;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "How am I doing with my weight?")
                                {
                                    textPropCopy.Placeholder = visit.WeightProgress;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "What is my normal blood pressure?")
                                {
                                    textPropCopy.Placeholder = visit.BloodPressure;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "Who can come with me to my prenatal visits?")
                                {
                                    textPropCopy.Placeholder = visit.PrenatalVisitors;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "When will I have an ultrasound?")
                                {
                                    textPropCopy.Placeholder = visit.Ultrasound;
                                    c.Properties = textPropCopy;
                                }
                                else if (textPropCopy.Label == "What tests will I have?")
                                {
                                    textPropCopy.Placeholder = visit.TestTypes;
                                    c.Properties = textPropCopy;
                                }
                            }
                        }
                    }

                    // Custom questions are appended after the section's own items, so they come
                    // last in that section of the PDF.
                    if (list.Count > 0)
                    {
                       foreach (var l in list)
                        {
                            contentSection.Add(l);
                        }
                    }
                    contentList.Add(contentSection);
                    
                }
                // Same index pairing as the journal branch; sections with no non-empty value are
                // dropped.
                foreach (var contentSection in contentList)
                {
                    var sect = MakePrenatalExport(sections[i], contentSection);
                    if (sect.InputResponses.Count > 0)
                    {
                        export.Add(sect);
                    }
                    i++;
                }
            }
            return export;
        }

        /// <summary>
        /// Builds the single export section for any other tool from the contents after
        /// DuplicateBabyFieldsCommand, with answers read through inputHandler; inputs whose
        /// formatted response is null are skipped.
        /// </summary>
        ExportSection MakeExportSection()
        {
            var trackerSection = new ExportSection();
            trackerSection.Title = GetNavigationTitle();

            foreach (var c in Mediator.Execute(new DuplicateBabyFieldsCommand(contents)).Result)
            {
                var inputProp = c.Properties as InputProperties;

                // Only in the labor instructions section, HTML items become responses with their
                // markup as the label; only p tags are removed, so a paragraph-wrapped line loses
                // its p wrapper while any other tags remain.
                if ((trackerSection.Title == "Dr. Instructions for Labor" || trackerSection.Title == "dr-instructions-for-labor") && c.Properties is HtmlProperties)
                {
                    var htmlTpl = c.Properties as HtmlProperties;
                    var exportObj = new ExportInputResponse
                    {
                        Label = htmlTpl.Markup,
                        Type = htmlTpl.Type,
                    };
                    exportObj.Label = exportObj.Label.Replace("<p>", "");
                    exportObj.Label = exportObj.Label.Replace("</p>", "");

                    trackerSection.InputResponses.Add(new ExportInputResponse
                    {
                        Type = exportObj.Type,
                        Label = exportObj.Label
                    });
                }

                // GetFormattedResponse runs twice per input, once for the null test and once for
                // the value.
                if (inputProp != null && GetFormattedResponse(inputProp) != null)
                {
                    trackerSection.InputResponses.Add(new ExportInputResponse
                    {
                        Type = inputProp.Type,
                        Key = inputProp.Key,
                        Label = inputProp.Label,
                        Response = GetFormattedResponse(inputProp)
                    });
                }
            }
            return trackerSection;
        }

        /// <summary>
        /// Each question and answer becomes a text item, with the question as label and the answer
        /// as Placeholder, which MakePrenatalExport reads as the response; every such item shares
        /// the key custom-question.
        /// </summary>
        void CreateTextProperty(List<ContentDto> contentList, List<QuestionAndAnswer> qaList)
        {
            foreach(var qa in qaList)
            {
                var content = new ContentDto();
                var textProp = new TextProperties
                {
                    Label = qa.Question,
                    Placeholder = qa.Answer,
                    IsNumeric = false,
                    Type = "Text Input",
                    Key = "custom-question",
                };
                
                content.Properties = textProp;
                contentList.Add(content);
            }
        }

        /// <summary>
        /// Exports only items whose Properties is a TextProperties with a non-empty Placeholder,
        /// and that Placeholder is the value set by MakeMultipleExportSections or
        /// CreateTextProperty rather than an input handler lookup. Type, key and label come from
        /// the same object read as InputProperties.
        /// </summary>
        ExportSection MakePrenatalExport(string title, List<ContentDto> sectionContents)
        {
            var trackerSection = new ExportSection();
            trackerSection.Title = title;

            foreach (var c in sectionContents)
            {
                var inputProp = c.Properties as TextProperties;
                var labelProp = c.Properties as InputProperties;
                var value = String.Empty;

                if (inputProp != null)
                {
                    value = inputProp.Placeholder;

                    if (labelProp != null && value != null && value != "")
                    {
                        trackerSection.InputResponses.Add(new ExportInputResponse
                        {
                            Type = labelProp.Type,
                            Key = labelProp.Key,
                            Label = labelProp.Label,
                            Response = value
                        });
                    }
                }
            }
            return trackerSection;
        }

        /// <summary>
        /// Replaces the fragment's inputHandler with a resolved ContentInputHandler before reading
        /// answers; the replacement persists, so later GetFormattedResponse calls, including those
        /// from the read-only display, use it.
        /// </summary>
        ExportSection MakeDynamicExport(string title, List<ContentDto> sectionContents)
        {
            inputHandler = App.Resolve<ContentInputHandler>();
            var trackerSection = new ExportSection()
            {
                Title = title
            };

            foreach (var c in sectionContents)
            {
                var inputProp = c.Properties as InputProperties;

                if (inputProp != null)
                {
                    var displayText = GetFormattedResponse(inputProp);

                    if (displayText != null)
                    {
                        trackerSection.InputResponses.Add(new ExportInputResponse
                        {
                            Type = inputProp.Type,
                            Key = inputProp.Key,
                            Label = inputProp.Label,
                            Response = displayText
                        });
                    }
                }
            }
            return trackerSection;
        }

        /// <summary>
        /// Returns the section key unchanged; the export file name and every title comparison
        /// depend on it.
        /// </summary>
        string GetNavigationTitle()
        {
            return sectionKey;
        }
    }
}
