// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): its data contract.
namespace Envoc.Core.Common.Data
{
    public interface IIdentifiable
    {
        int Id { get; set; }
    }
}
