/*
 * Lays out the phone-number log as three columns in this order: title, name, and the number passed
 * through FormatPhoneNumber. A null number gives a null cell and FormatPhoneNumber is not called.
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers
{
	public class PhoneNumberLogConfiguration : LogConfiguration<PhoneNumber>
	{
		public PhoneNumberLogConfiguration()
			: base("Important Phone Numbers")
		{
			AddColumn("Title", x => x.Title);
			AddColumn("Name", x => x.Name);
			AddColumn("Phone Number", x => x.Number?.FormatPhoneNumber());
		}
	}
}
