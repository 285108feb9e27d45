#pragma warning disable 1591

namespace Cysarex.Pregnancy.Mobile.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			// aapt resource value: 0x7f0f0000
			public const int AppTheme_Picker = 2131689472;

			// aapt resource value: 0x7f0f0001
			public const int AppTheme_TimePicker = 2131689473;

			// aapt resource value: 0x7f0f0002
			public const int CysarexPregnancyBlueDatePickerDialog = 2131689474;

			// aapt resource value: 0x7f0f0003
			public const int DatePickerTheme = 2131689475;

			// aapt resource value: 0x7f0f0004
			public const int DoctorCircularBorder = 2131689476;

			// aapt resource value: 0x7f0f0005
			public const int LoadingDialog = 2131689477;

			// aapt resource value: 0x7f0f0006
			public const int MyTheme = 2131689478;

			// aapt resource value: 0x7f0f0007
			public const int MyTheme_Splash = 2131689479;

			// aapt resource value: 0x7f0f0008
			public const int MyTransparentTheme = 2131689480;

			// aapt resource value: 0x7f0f0009
			public const int PrimaryDialogButtonStyle = 2131689481;

			// aapt resource value: 0x7f0f000a
			public const int ThemeDatePicker = 2131689482;

			// aapt resource value: 0x7f0f000b
			public const int theme_dialog = 2131689483;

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
