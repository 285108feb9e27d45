/*
 * Common contract for every content properties class, each of which exposes a Type string.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
  public interface IProperties
  {
    string Type { get; set; }
  }
}
