/*
 * Shows one prenatal visit question with an editable answer and a delete icon, all from the
 * QuestionAndAnswerView layout inflated into this view. The question label is filled from the
 * given item; Answer reads and writes the text field, and a tap on the icon raises DeleteClicked
 * with this view as sender.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// A prenatal visit question with an editable answer and a delete icon.
    /// </summary>
    public class QuestionAndAnswerView : LinearLayout
    {
        private readonly TextView lblQuestion;
        private readonly EditText txtAnswer;

        public QuestionAndAnswerView(Context context, QuestionAndAnswer questionAndAnswer)
            : base(context)
        {
            // Inflating with this view as root adds the layout's children to it, which is why
            // FindViewById finds them below.
            LayoutInflater.From(context).Inflate(Resource.Layout.QuestionAndAnswerView, this);
            lblQuestion = FindViewById<TextView>(Resource.Id.lblQuestion);
            txtAnswer = FindViewById<EditText>(Resource.Id.txtAnswer);
            var lblDeleteIcon = FindViewById<TextView>(Resource.Id.lblDeleteIcon);

            lblQuestion.Text = questionAndAnswer.Question;
            lblDeleteIcon.Typeface = FontHelper.SimpleLineIcons(context.Assets);
            lblDeleteIcon.Text = "\ue054";
            lblDeleteIcon.Click += (sender, e) => DeleteClicked?.Invoke(this, e);
        }

        public event EventHandler DeleteClicked;

        public string Question => lblQuestion.Text;

        public string Answer
        {
            get { return txtAnswer.Text; }
            set { txtAnswer.Text = value; }
        }
    }
}
