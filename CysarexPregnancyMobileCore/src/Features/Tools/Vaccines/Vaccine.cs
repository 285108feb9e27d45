/*
 * A stored vaccine entry that pairs a family member's name with a vaccine name and an optional
 * date. Logs order entries by that date, which may be null.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines
{
    /// <summary>
    /// A vaccine someone around the baby has had
    /// </summary>
    public class Vaccine : ISortableIdentifiable<Vaccine>
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public string VaccineName { get; set; }
        public DateTime? Date { get; set; }

        public Expression<Func<Vaccine, object>> DefaultOrderBy => x => x.Date;
    }
}
