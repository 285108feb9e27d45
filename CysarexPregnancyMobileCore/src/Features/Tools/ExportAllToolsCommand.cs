/*
 * Parameterless command requesting an export of all tools; it carries no data.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Validation;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class ExportAllToolsCommand : ICommand
    {
    }
}
