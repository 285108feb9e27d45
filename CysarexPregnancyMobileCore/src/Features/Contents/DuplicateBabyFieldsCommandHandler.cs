/*
 * Gives each baby beyond the first its own name and gender inputs. It copies the incoming list,
 * appends mapped clones of matching inputs for babies 2 to NumberOfBabies, and sorts everything by
 * SortOrder. OrderBy is stable and clones are appended after all originals, so clones follow every
 * original with the same SortOrder, in baby order.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Extensions;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class DuplicateBabyFieldsCommandHandler : ICommandHandler<DuplicateBabyFieldsCommand, List<ContentDto>>
    {
        public CommandResultBase<List<ContentDto>> Execute(DuplicateBabyFieldsCommand request)
        {
            var contents = request.Contents;

            // With fewer than two babies, the incoming list itself is returned untouched and
            // unsorted.
            if (App.User.NumberOfBabies < 2)
            {
                return contents.AsResult();
            }

            var keysToDuplicate = new[]
            {
                "baby-name",
                "baby-gender",
            };

            var duplicatedContents = new List<ContentDto>();
            duplicatedContents.AddRange(contents);

            for (int i = 0; i < contents.Count; i++)
            {
                var item = contents[i];
                if (item.Properties is InputProperties properties && keysToDuplicate.Contains(properties.Key))
                {
                    for (int j = 2; j <= App.User.NumberOfBabies; j++)
                    {
                        var clone = Mapper.Map<ContentDto>(item);
                        var clonedProperties = (InputProperties)clone.Properties;
                        // For three babies, a "Baby name" input yields "Baby name (2)" with key
                        // ToMultiKey(1) and "Baby name (3)" with key ToMultiKey(2).
                        clonedProperties.Label += $" ({j})";
                        clonedProperties.Key = clonedProperties.Key.ToMultiKey(j - 1);
                        duplicatedContents.Add(clone);
                    }
                }
            }

            return duplicatedContents.OrderBy(x => x.SortOrder).ToList().AsResult();
        }
    }
}
