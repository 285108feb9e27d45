using Envoc.Core.Common.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <summary>
    /// A stored answer to a form key: the user's own, or the server's default (IsDefault)
    /// </summary>
    public class FormResponse : IIdentifiable
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public bool IsDefault { get; set; }
    }
}
