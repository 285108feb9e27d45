  /*
   * Builds a sentence saying how far along the pregnancy is, in whole weeks plus leftover days,
   * from App.User.GetDaysPregnant(). Week counts outside 4 to 41 get fixed wording instead of
   * exact numbers.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Envoc.Core.Common.Commands;
      using Envoc.Core.Common.Queries;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek;
      using Environment = System.Environment;
      using Cysarex.Pregnancy.Mobile.Core.Extensions;

      public class GetDurationLabelQuery : IQuery<string>
      {
          public GetDurationLabelQuery(int week)
          {
              Week = week;
          }

          public int Week { get; }
      }

      public class GetDurationLabelQueryHandler : IQueryHandler<GetDurationLabelQuery, string>
      {
          public string Execute(GetDurationLabelQuery request)
          {
              // One is subtracted before the split into weeks and days, and integer division drops
              // the remainder. For example, a count of 30 gives days 29, weeks 4 and extraDays 1,
              // which reads "4 weeks and 1 day".
              var days = App.User.GetDaysPregnant() - 1;
              var weeks = days / 7;
              var extraDays = days % 7;

              // More than 41 whole weeks means days is at least 294. The next check catches days
              // below 28, including the negative value when the count is 0, since -1 / 7 is 0.
              if (weeks > WeekByWeekHelper.TotalWeeks)
              {
                  return $"You are over {WeekByWeekHelper.TotalWeeks} weeks pregnant.";
              }

              if (weeks < WeekByWeekHelper.StartWeek)
              {
                  return $"You are less than {WeekByWeekHelper.StartWeek} weeks pregnant.";
              }

              // The singular form is used only for exactly one leftover day. When extraDays is 0
              // the label goes unused, because the week-only sentence is returned.
              var dayLabel = extraDays > 1 ? "days" : "day";

              if (extraDays > 0)
              {
                  return $"You are {weeks} weeks and {extraDays} {dayLabel} pregnant.";
              }

              return $"You are {weeks} weeks pregnant.";
          }
      }
  }
