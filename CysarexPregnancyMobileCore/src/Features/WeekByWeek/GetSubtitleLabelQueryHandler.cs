/*
 * Maps a pregnancy week number to a subtitle describing the baby's size that week, using a fixed
 * table held in a switch. Weeks 4 through 41 each have a line, and from week 10 on the text gives
 * length, weight and a comparison. Any other week, including AfterBabyWeek 42, falls through to an
 * empty string.
 */
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek {
	public class GetSubtitleLabelQueryHandler : IQueryHandler<GetSubtitleLabelQuery, string>
	{
		public string Execute(GetSubtitleLabelQuery request)
		{
			// Cases start at 4, matching WeekByWeekHelper.StartWeek, and end at 41, matching
			// TotalWeeks. No other data source is consulted, so changing one week's text means
			// editing its case here.
			switch (request.Week) {
				// Weeks 4 and 5 give only a size comparison, weeks 6 to 9 add a length, and weight
				// first appears at week 10.
				case 4:
					return "As big as a poppy seed";
				case 5:
					return "As big as a pea";
				case 6:
					return "Length: ¼” • As big as a pomegranate seed";
				case 7:
					return "Length: ⅓” to ½” • As big as a blueberry";
				case 8:
					return "Length: ½” to ¾” • As big as a large raspberry";
				case 9:
					return "Length: 1” to 1¼” • As big as a green olive";
				case 10:
					return "Length: 1¼” to 1¾” • Weight: 0.18 oz • As big as a kumquat";
				case 11:
					return "Length: 1½” to 2½” • Weight: 0.3 oz • As big as a fig";
				case 12:
					return "Length: 2½” • Weight: ⅓ oz to ½ oz • As big as a passion fruit";
				case 13:
					return "Length: 2½” to 3” • Weight: ½ oz to ¾ oz • As big as a lemon";
				case 14:
					return "Length: 3¼” to 4” • Weight: 1 oz • As big as a nectarine";
				case 15:
					return "Length: 4” to 4½” • Weight: 1¾ oz • As big as an apple";
				case 16:
					return "Length: 4⅓” to 4⅔” • Weight: 2¾ oz • As big as an avocado";
				case 17:
					return "Length: 4½” to 4¾” • Weight: 3½ oz • As big as a pear";
				case 18:
					return "Length: 5” to 5½” • Weight: 5¼ oz • As big as a bell pepper";
				case 19:
					return "Length: 5½” to 6” • Weight: 7 oz • As big as a mango";
				case 20:
					return "Length: 5⅔” to 6½” • Weight: 9 oz • As big as an artichoke";
				case 21:
					return "Length: 7¼” • Weight: 10½ oz • As long as a banana or carrot";
				case 22:
					return "Length: 7½” • Weight: 12¼ oz • As big as a spaghetti squash";
				case 23:
					return "Length: 8” • Weight: almost 1 lb • As big as an eggplant";
				case 24:
					return "Length: 8½” • Weight: 1¼ lbs • As long as an ear of corn";
				case 25:
					return "Length: 8¾” • Weight: 1¼ lbs • As big as an acorn squash";
				case 26:
					return "Length: 9¼” • Weight: 2 lbs • As long as a zucchini";
				case 27:
					return "Length: 14¼” • Weight: just over 2 lbs • As big as a cauliflower";
				case 28:
					return "Length: 14¾” • Weight: 2¼ lbs • As big as a kabocha squash";
				case 29:
					return "Length: 15¼” • Weight: 2½ lbs • As long as a butternut squash";
				case 30:
					return "Length: 15¾” • Weight: 3 lbs • As big as a cabbage";
				case 31:
					return "Length: 16” • Weight: just over 3 lbs • As long as a leek";
				case 32:
					return "Length: 16¾” • Weight: 3¼ lbs • As long as a Napa cabbage";
				case 33:
					return "Length: 17¼” • Weight: 4¼ lbs • As long as a pineapple";
				case 34:
					return "Length: 17¾” • Weight: 4¾ lbs • As big as a cantaloupe";
				case 35:
					return "Length: 18¼” • Weight: 5¼ lbs • As big as a honeydew melon";
				case 36:
					return "Length: 18⅔” • Weight: 5¾ lbs • As long as a canary melon";
				case 37:
					return "Length: 19” • Weight: 6 lbs • As long as a chard";
				case 38:
					return "Length: 19¼” • Weight: 6¾ lbs • As long as a rhubarb";
				case 39:
					return "Length: 20” • Weight: 7¼ lbs • As big as a pumpkin";
				case 40:
					return "Length: 20⅔” • Weight: just over 7⅔ lbs • As big as a watermelon";
				// Week 41 returns exactly the same text as week 40, so a change to one should be
				// checked against the other.
				case 41:
					return "Length: 20⅔” • Weight: just over 7⅔ lbs • As big as a watermelon";
			}
			// Reached for any week outside 4 to 41, for example 3, 42 or a negative value; callers
			// get an empty string rather than null.
			return string.Empty;
		}
	}
}
