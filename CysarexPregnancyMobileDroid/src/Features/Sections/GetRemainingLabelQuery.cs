  /*
   * Builds the "to go" sentence from a day count of 280 minus App.User.GetDaysPregnant() plus one.
   * That count is split into whole weeks and leftover days, each with its own singular or plural
   * word.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Envoc.Core.Common.Commands;
      using Envoc.Core.Common.Queries;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Environment = System.Environment;
      using Cysarex.Pregnancy.Mobile.Core.Extensions;
      using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;

      public class GetRemainingLabelQuery : IQuery<string>
      {
          public GetRemainingLabelQuery(int week)
          {
              Week = week;
          }

          public int Week { get; }
      }

      public class GetRemainingLabelQueryHandler : IQueryHandler<GetRemainingLabelQuery, string>
      {
          public string Execute(GetRemainingLabelQuery request)
          {
              // For example, 100 days pregnant gives 181 days, 25 weeks and 6 extra days, which
              // reads "25 weeks and 6 days to go!".
              var days = OnboardingValue.DaysFromLastPeriodToDueDate - App.User.GetDaysPregnant() + 1;
              var weeks = days / 7;
              var extraDays = days % 7;

              // Any count under 7 gives weeks below 1, because division truncates toward zero.
              // This includes negative counts once days pregnant passes 281, for example -5 / 7 is
              // 0 and -9 / 7 is -1.
              if (weeks < 1)
              {
                  return "Less than 1 week to go!";
              }

              // The two labels are chosen separately, so 8 days left reads "1 week and 1 day to
              // go!" and 14 days left reads "2 weeks to go!".
              var weekLabel = weeks > 1 ? "weeks" : "week";
              var dayLabel = extraDays > 1 ? "days" : "day";
              if (extraDays == 0)
              {
                  return $"{weeks} {weekLabel} to go!";
              }

              return $"{weeks} {weekLabel} and {extraDays} {dayLabel} to go!";
          }
      }
  }
