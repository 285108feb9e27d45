#pragma warning disable 1591

namespace Cysarex.Pregnancy.Mobile.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}

		public class Xml
		{
			// aapt resource value: 0x7f080000
			public const int file_paths = 2131230720;

			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
