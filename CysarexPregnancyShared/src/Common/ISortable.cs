/*
 * Contract for items placed by an integer SortOrder, which the list extensions shift and renumber.
 */
namespace Cysarex.Pregnancy.Shared.Common
{
  public interface ISortable
  {
    int SortOrder { get; set; }
  }
}
