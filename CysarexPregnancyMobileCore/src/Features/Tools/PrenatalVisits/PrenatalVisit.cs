/*
 * Stored prenatal visit record holding free-text visit fields, the week it starts at, an optional
 * date and the Id of a related weight log entry. Most fields, including DueDate and WeeksPregnant,
 * are plain strings that are not parsed here.
 */
using Envoc.Core.Common.Data;
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class PrenatalVisit : ISortableIdentifiable<PrenatalVisit>, IIdentifiable
	{
		public PrenatalVisit()
		{ }

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string BloodPressure { get; set; }
		public DateTime? Date { get; set; }
		public string DoctorQuestions { get; set; }
		public string DueDate { get; set; }
		public string FavoriteNames { get; set; }
		public string LabResults { get; set; }
		public string OtherQuestions { get; set; }
		public string PrenatalVisitors { get; set; }
		/// <summary>
		/// An int, the same kind of value carried by the start-week get and delete requests for
		/// visits.
		/// </summary>
		public int StartWeek { get; set; }
		public string TestTypes { get; set; }
		public string Ultrasound { get; set; }
		public string WeeksPregnant { get; set; }
		public string WeightProgress { get; set; }
		/// <summary>
		/// A plain int with no key attribute, so a visit that was never linked just holds the
		/// default 0.
		/// </summary>
		public int WeightLogId { get; set; }
		/// <summary>
		/// Orders by the nullable Date, whereas the question-and-answer records order by Id.
		/// </summary>
		public Expression<Func<PrenatalVisit, object>> DefaultOrderBy => x => x.Date;
	}
}
