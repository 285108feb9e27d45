/*
 * Carries only the key of a section to load and holds no logic.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
	public class LoadSectionByKeyCommand : ICommand
	{
		public LoadSectionByKeyCommand(string key)
		{
			Key = key;
		}
		public string Key { get; private set; }
	}
}
