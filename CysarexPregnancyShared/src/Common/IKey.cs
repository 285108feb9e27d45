/*
 * Contract for items that carry a settable string key, which FormatKey rewrites in place.
 */
namespace Cysarex.Pregnancy.Shared.Common
{
  public interface IKey
  {
    string Key { get; set; }
  }
}
