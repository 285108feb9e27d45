/*
 * Properties of HTML content, which carry its markup as a string.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
  public class HtmlProperties : IProperties
  {
    public string Type { get; set; }

    public string Markup { get; set; }
  }
}
