/*
 * Edits the prenatal visit for one start week, plus the doctor questions and answers and the
 * weight tied to it. Initialize resets the week to 0, so SetStartWeek has to follow it. Configure
 * rebuilds the lists, clears the question rows, loads the questions for the week, shows the field
 * group for that week, fills the fields from the stored visit and lays out one row per question.
 * OnPause copies the row texts back into the list, saves the visit and each question, and then
 * saves the weight log and the visit again so the visit keeps the log's id. Picking a date stores
 * it and recomputes the weeks pregnant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisit;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PrenatalVisit
{
    public class PrenatalVisitsFragment : ToolFragment<QuestionAndAnswer>, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Passed to OpenModal when a new question is added.
        /// </summary>
        private readonly IToolModalHandler<QuestionAndAnswer> modalHandler;
        private string title;
        /// <summary>
        /// Key for every visit and question query and save; 0, 8, 12 and 20 choose the field group
        /// made visible in Configure, and any other value makes none visible here.
        /// </summary>
        private int startWeek;
        /// <summary>
        /// Null until a stored visit date is loaded or the picker sets one; CalculateWeeksPregnant
        /// needs it set.
        /// </summary>
        private DateTime? date;
        private DateTime? dueDate;
        private Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits.PrenatalVisit visit;
        private WeightLog weightLog;
        /// <summary>
        /// Models and on-screen rows are matched to each other only by Question text, not by Id.
        /// </summary>
        private List<QuestionAndAnswer> questionsAndAnswersList;
        private List<QuestionAndAnswerView> questionsAndAnswersViewList;
        private Button btnAddQuestion;
        private TextView lblBloodPressure;
        private TextView lblVisitors;
        private TextView lblDate;
        private TextView lblWeeksPregnant;
        private TextView lblMyWeight;
        private TextView lblDueDate;
        private TextView lblDoctorQuestions;
        private TextView lblLabResults;
        private TextView lblWeightProgress;
        private TextView lblUltrasound;
        private TextView lblTests;
        private TextView txtDueDate;
        private EditText txtBloodPressure;
        private EditText txtVisitors;
        private EditText txtDate;
        private EditText txtWeeksPregnant;
        private EditText txtMyWeight;
        private EditText txtLabResults;
        private EditText txtWeightProgress;
        private EditText txtUltrasound;
        private EditText txtTests;
        private LinearLayout containQuestionsAnswer;

        public PrenatalVisitsFragment(IToolModalHandler<QuestionAndAnswer> modalHandler) : base(nameof(PrenatalVisitsFragment))
        {
            this.modalHandler = modalHandler;
        }

        /// <summary>
        /// Sets startWeek back to 0, so a later SetStartWeek call is what picks any other visit.
        /// </summary>
        public void Initialize(string title)
        {
            this.title = title;
            this.startWeek = 0;
        }

        public void SetStartWeek(int startWeek)
        {
            this.startWeek = startWeek;
        }

        /// <summary>
        /// Only finds views and sets the title; all data filling waits for Configure.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.PrenatalVisitsFragLayout, container, false);
            btnAddQuestion = view.FindViewById<Button>(Resource.Id.addQuestionButton);
            // Labels
            lblDate = view.FindViewById<TextView>(Resource.Id.dateLabel);
            lblWeeksPregnant = view.FindViewById<TextView>(Resource.Id.weeksPregnantLabel);
            lblMyWeight = view.FindViewById<TextView>(Resource.Id.myWeightLable);
            lblDueDate = view.FindViewById<TextView>(Resource.Id.dueDateLabel);
            lblDoctorQuestions = view.FindViewById<TextView>(Resource.Id.questionsLabel);

            lblBloodPressure = view.FindViewById<TextView>(Resource.Id.bloodPressureLabel);
            lblVisitors = view.FindViewById<TextView>(Resource.Id.visitorsLabel);
            lblLabResults = view.FindViewById<TextView>(Resource.Id.labResultsLabel);
            lblWeightProgress = view.FindViewById<TextView>(Resource.Id.weightProgressLabel);
            lblUltrasound = view.FindViewById<TextView>(Resource.Id.ultrasoundLabel);
            lblTests = view.FindViewById<TextView>(Resource.Id.testsLabel);

            // Values
            txtDate = view.FindViewById<EditText>(Resource.Id.dateValue);
            txtWeeksPregnant = view.FindViewById<EditText>(Resource.Id.weeksPregnantValue);
            txtMyWeight = view.FindViewById<EditText>(Resource.Id.myWeightValue);
            txtDueDate = view.FindViewById<TextView>(Resource.Id.dueDateValue);
            txtBloodPressure = view.FindViewById<EditText>(Resource.Id.bloodPressureValue);
            txtVisitors = view.FindViewById<EditText>(Resource.Id.visitorsValue);
            txtLabResults = view.FindViewById<EditText>(Resource.Id.labResultsValue);
            txtWeightProgress = view.FindViewById<EditText>(Resource.Id.weightProgressValue);
            txtUltrasound = view.FindViewById<EditText>(Resource.Id.ultrasoundValue);
            txtTests = view.FindViewById<EditText>(Resource.Id.testsValue);

            containQuestionsAnswer = view.FindViewById<LinearLayout>(Resource.Id.containQuestionsAnswers);


            MainActivity mainActivity = (MainActivity)Activity;
            mainActivity.ChangeTitle("Prenatal Visits");

            return view;
        }

        protected override void Configure()
        {
            txtDate.Click += HandleDate;
            btnAddQuestion.Click += HandleAddQuestion;
            // New lists on every Configure, so items from an earlier pass are not counted as
            // existing by the Id check in GetQuestionsAndAnswers or the text check in
            // LayoutQuestionAnswerViews.
            this.questionsAndAnswersList = new List<QuestionAndAnswer>();
            this.questionsAndAnswersViewList = new List<QuestionAndAnswerView>();
            // a view kept while paused still holds the rows laid out before
            containQuestionsAnswer.RemoveAllViews();
            GetQuestionsAndAnswers();

            // This is only a first value; GetPrenatalVisit replaces it with the visit's stored
            // DueDate when that is not empty.
            if (App.User.DueDate.HasValue)
            {
                txtDueDate.Text = App.User.DueDate.ToLocalDateWithoutTime().ToString();
            }

            // Set visibility for the UI screens
            if (this.startWeek == 0) // Initial Visit
            {
                lblBloodPressure.Visibility = ViewStates.Visible;
                txtBloodPressure.Visibility = ViewStates.Visible;
                lblVisitors.Visibility = ViewStates.Visible;
                txtVisitors.Visibility = ViewStates.Visible;
            }
            else if (this.startWeek == 8) // Next Visit
            {
                lblLabResults.Visibility = ViewStates.Visible;
                txtLabResults.Visibility = ViewStates.Visible;
                lblWeightProgress.Visibility = ViewStates.Visible;
                txtWeightProgress.Visibility = ViewStates.Visible;
            }
            else if (this.startWeek == 12) // Ultrasound 1
            {
                lblUltrasound.Visibility = ViewStates.Visible;
                txtUltrasound.Visibility = ViewStates.Visible;
                lblTests.Visibility = ViewStates.Visible;
                txtTests.Visibility = ViewStates.Visible;
            }
            else if (this.startWeek == 20) // Ultrasound 2
            {
                // Week 20 shows only the lab results pair.
                lblLabResults.Visibility = ViewStates.Visible;
                txtLabResults.Visibility = ViewStates.Visible;
            }

            // The visit fields are filled after visibility is set, and rows are laid out last
            // because they need the list GetQuestionsAndAnswers filled.
            GetPrenatalVisit();
            LayoutQuestionAnswerViews();
        }

        protected override void Deconfigure()
        {
            txtDate.Click -= HandleDate;
            btnAddQuestion.Click -= HandleAddQuestion;
        }

        /// <summary>
        /// The rows hold the texts as edited on screen, so the list is rebuilt from them before
        /// saving; each rebuilt model carries only Question and Answer.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            var questionAndAnswerList = new List<QuestionAndAnswer>();
            foreach (var qav in this.questionsAndAnswersViewList)
            {
                var item = new QuestionAndAnswer();
                item.Question = qav.Question;
                item.Answer = qav.Answer;
                questionAndAnswerList.Add(item);
            }

            this.questionsAndAnswersList = questionAndAnswerList;
            // SavePrenatalVisit creates the visit when none was loaded, and CreateWeightLog
            // returns early without a visit, so this order is needed for the weight to be stored.
            SavePrenatalVisit();
            CreateWeightLog();

        }

        /// <summary>
        /// Days from conception to the visit date, plus 14, integer-divided by 7: a date 40 days
        /// after conception gives 54 days and 7 weeks. The cast throws when date is null, so
        /// callers set date first.
        /// </summary>
        public void CalculateWeeksPregnant()
        {
            TimeSpan diff = (TimeSpan)(this.date - App.User.ConceptionDate);
            TimeSpan adjustedTime = diff.Add(TimeSpan.FromDays(14));
            txtWeeksPregnant.Text = (adjustedTime.Days / 7).ToString();
        }

        /// <summary>
        /// Items whose Id is already in the list are skipped, so repeat calls add only new ones; a
        /// null reply leaves the list unchanged.
        /// </summary>
        public void GetQuestionsAndAnswers()
        {
            var questionAndAnswerList = Mediator
                                            .Request<List<QuestionAndAnswer>>(
                                                new GetQuestionAnswerQuery(startWeek));

            if (questionAndAnswerList != null)
            {
                // Get the existing ids so I do not add twice
                var existingIds = (from x in this.questionsAndAnswersList select x.Id);
                var items = (from x in questionAndAnswerList where !existingIds.Contains(x.Id) select x);
                this.questionsAndAnswersList.AddRange(items);
            }
        }

        /// <summary>
        /// Finds the model by question text, taking the first match; with no match the row stays on
        /// screen and nothing is deleted.
        /// </summary>
        private void DeleteQuestionAndAnswer(QuestionAndAnswerView qaView)
        {
            var questionAndAnswerToDelete = this.questionsAndAnswersList.FirstOrDefault(x => x.Question == qaView.Question);

            if (questionAndAnswerToDelete == null)
            {
                return;
            }

            // The row leaves the layout and both lists before the delete command runs, so OnPause
            // will not save it again.
            containQuestionsAnswer.RemoveView(qaView);

            this.questionsAndAnswersList.Remove(questionAndAnswerToDelete);
            this.questionsAndAnswersViewList.Remove(qaView);

            Mediator.Execute(new DeleteItemCommand<QuestionAndAnswer>(questionAndAnswerToDelete));
        }

        /// <summary>
        /// Adds a row only for questions that have none yet, so it can run again after an add
        /// without duplicating rows; of two items with the same question text only the first gets a
        /// row.
        /// </summary>
        public void LayoutQuestionAnswerViews()
        {
            foreach (var qa in this.questionsAndAnswersList)
            {
                if (!this.questionsAndAnswersViewList.Any(x => x.Question == qa.Question))
                {
                    var qaView = new QuestionAndAnswerView(this.Context, qa);
                    // Deletion happens only through the dialog's Delete button; Cancel just
                    // disposes the builder.
                    qaView.DeleteClicked += (sender, e) =>
                    {
                        Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(this.Context);
                        dialogBuilder.SetTitle("Confirm delete");
                        dialogBuilder.SetMessage("Are you sure you want to delete this question?");
                        dialogBuilder.SetPositiveButton("Delete", (senderAlert, args) =>
                        {
                            this.DeleteQuestionAndAnswer(qaView);
                        });
                        dialogBuilder.SetNegativeButton("Cancel", (senderAlert, args) =>
                        {
                            dialogBuilder.Dispose();
                        });
                        dialogBuilder.Create().Show();

                    };

                    // The row shows the stored answer so OnPause reads it back unchanged if the
                    // user leaves it alone.
                    qaView.Answer = qa.Answer;
                    this.containQuestionsAnswer.AddView(qaView);
                    questionsAndAnswersViewList.Add(qaView);
                }
            }
        }

        /// <summary>
        /// Loads the visit for startWeek and, if one exists, copies its fields into the views; with
        /// no stored visit the fields keep what Configure set.
        /// </summary>
        public void GetPrenatalVisit()
        {
            this.visit = Mediator.Request<Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits.PrenatalVisit>(
                                             new GetPrenatalVisitQuery(this.startWeek));

            Mediator
               .Request<List<QuestionAndAnswer>>(
                                   new GetQuestionAnswerQuery(this.startWeek));

            if (this.visit != null)
            {
                if (this.visit.Date.HasValue)
                {
                    // Weeks pregnant is computed from the date here, but the stored WeeksPregnant
                    // assigned further down replaces that text.
                    this.date = this.visit.Date;
                    this.txtDate.Text = visit.Date.Value.ToString("MM/dd/yyyy");
                    CalculateWeeksPregnant();
                }

                // A log is fetched only for a positive id; otherwise weightLog keeps whatever it
                // held before.
                if (this.visit.WeightLogId > 0)
                {
                    this.weightLog = Mediator.Request<WeightLog>
                                            (new GetItemQuery<WeightLog>(x => x.Id == this.visit.WeightLogId));
                }

                if (txtDueDate != null)
                {
                    var dueDateText = visit.DueDate;
                    if (!string.IsNullOrEmpty(dueDateText))
                    {
                        txtDueDate.Text = dueDateText;
                    }
                }


                if (txtDueDate != null)
                {
                    if (txtBloodPressure != null)
                    {
                        this.txtBloodPressure.Text = this.visit.BloodPressure;
                    }

                    if (txtLabResults != null)
                    {
                        this.txtLabResults.Text = this.visit.LabResults;
                    }

                    if (txtMyWeight != null && weightLog != null)
                    {
                        // Weight is shown only when a log was found, so an empty field means no
                        // linked log.
                        this.txtMyWeight.Text = this.weightLog.Amount.ToString();
                    }

                    if (txtVisitors != null)
                    {
                        this.txtVisitors.Text = this.visit.PrenatalVisitors;
                    }

                    if (txtTests != null)
                    {
                        this.txtTests.Text = this.visit.TestTypes;
                    }

                    if (txtUltrasound != null)
                    {
                        this.txtUltrasound.Text = this.visit.Ultrasound;
                    }

                    if (txtWeeksPregnant != null)
                    {
                        this.txtWeeksPregnant.Text = this.visit.WeeksPregnant;
                    }

                    if (txtWeightProgress != null)
                    {
                        this.txtWeightProgress.Text = this.visit.WeightProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the visit when none was loaded, copies every field (empty string for a missing
        /// view), saves it, and then saves each question under the current week.
        /// </summary>
        public void SavePrenatalVisit()
        {
            if (this.visit == null)
            {
                this.visit = new Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits.PrenatalVisit();
            }

            this.visit.StartWeek = this.startWeek;
            this.visit.BloodPressure = txtBloodPressure != null ? this.txtBloodPressure.Text : "";
            this.visit.Date = this.date;
            // With no user due date this falls back to today as yy-MM-dd.
            this.visit.DueDate = App.User.DueDate?.ToLocalDateString() ?? DateTime.Now.ToString("yy-MM-dd");
            this.visit.LabResults = txtLabResults != null ? this.txtLabResults.Text : "";
            this.visit.PrenatalVisitors = txtVisitors != null ? this.txtVisitors.Text : "";
            this.visit.TestTypes = txtTests != null ? this.txtTests.Text : "";
            this.visit.Ultrasound = txtUltrasound != null ? this.txtUltrasound.Text : "";
            this.visit.WeeksPregnant = txtWeeksPregnant != null ? this.txtWeeksPregnant.Text : "";
            this.visit.WeightProgress = txtWeightProgress != null ? this.txtWeightProgress.Text : "";
            Mediator.Execute(new SavePrenatalVisitCommand(this.visit));

            foreach (var qa in this.questionsAndAnswersList)
            {
                // Each question is tagged with the current week so the week query finds it again.
                qa.StartWeek = this.startWeek;

                Mediator.Execute(new SaveQuestionAndAnswerCommand(qa));
            }
        }

        /// <summary>
        /// Does nothing when the weight field is empty or there is no visit; text that is not a
        /// number makes Convert.ToDecimal throw.
        /// </summary>
        public void CreateWeightLog()
        {
            if (this.txtMyWeight.Text == string.Empty || this.visit == null)
            {
                return;
            }

            // A new log is made only when the visit has no linked id; otherwise the log loaded in
            // GetPrenatalVisit is updated.
            if (this.visit.WeightLogId == 0)
            {
                this.weightLog = new WeightLog();
            }

            this.weightLog.Amount = Convert.ToDecimal(this.txtMyWeight.Text);
            this.weightLog.DateRecorded = DateTime.UtcNow;
            Mediator.Execute(new SaveWeightLogCommand(this.weightLog));

            // The log's Id is read after its save and stored on the visit, which is saved a second
            // time to keep the link.
            this.visit.WeightLogId = this.weightLog.Id;
            Mediator.Execute(new SavePrenatalVisitCommand(this.visit));
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // The picker's month is zero-based, hence +1 (0 becomes January); local midnight of
            // that day is then converted to UTC.
            this.date = new DateTime(year, monthOfYear + 1, dayOfMonth).ToUniversalTime();
            this.txtDate.Text = this.date.Value.ToString("MM/dd/yyyy");
            CalculateWeeksPregnant();
        }

        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Same conversion as the interface overload, taking its values from the event
            // arguments.
            this.date = new DateTime(e.Year, e.Month + 1, e.DayOfMonth).ToUniversalTime();
            this.txtDate.Text = this.date.Value.ToString("MM/dd/yyyy");
            CalculateWeeksPregnant();
        }

        private void HandleDate(object sender, EventArgs e)
        {
            var overrideTheme = new ContextThemeWrapper(this.Context, Resource.Style.CysarexPregnancyBlueDatePickerDialog);
            // The picker opens on today, with the month lowered by one to match its zero-based
            // months.
            var dialog = new DatePickerDialog(overrideTheme, this.OnDateSet, DateTime.Now.Year, DateTime.Now.Month-1, DateTime.Now.Day);
            dialog.Show();
        }

        private void HandleAddQuestion(object sender, EventArgs e)
        {
            // The new question is tagged with the current week before the modal fills it.
            var questionAnswer = new QuestionAndAnswer
            {
                StartWeek = this.startWeek
            };

            OpenModal(
                modalHandler,
                questionAnswer,
                () =>
                {
                    // With a non-empty question, the store is queried again for the week and rows
                    // are added only for questions not yet shown; an empty question changes
                    // nothing on screen.
                    if(!string.IsNullOrEmpty(questionAnswer.Question))
                    {
                        this.GetQuestionsAndAnswers();
                        this.LayoutQuestionAnswerViews();
                    }
                },
                null);
        }
    }
}
