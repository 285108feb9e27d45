/*
 * Content item whose properties are held through the IProperties interface, so any concrete kind
 * fits.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Shared.Contents
{
  public class ContentDto : ContentBase<IProperties>
  {
  }
}
