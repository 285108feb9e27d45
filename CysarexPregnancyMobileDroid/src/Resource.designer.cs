#pragma warning disable 1591

namespace Cysarex.Pregnancy.Mobile.Droid {
	
	
	/// <summary>
	///  Contains references to resource items included as part of the application.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7f050000
			public const int abc_fade_in = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_fade_out = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int abc_slide_in_bottom = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int abc_slide_in_left = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int abc_slide_in_top = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int abc_slide_out_right = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int abc_slide_out_top = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int fragment_backpage_enter = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int fragment_backpage_exit = 2131034120;
			
			// aapt resource value: 0x7f050011
			public const int slide_in_from_bottom = 2131034129;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f0b0000
			public const int BackgroundColorLavender = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int RobinEggBlue = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int black = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int blueGrayLight = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int blue_accent = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int blue_menu_background = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int colorAccentFont = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int colorAccentLight = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int colorBackground = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int colorCheckIcon = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int colorPrimary = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int colorPrimaryFont20 = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int colorPrimaryFont40 = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int colorPrimaryText = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int colorSecondaryLight = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int doctors_note_photo_bg = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int photo_image_bg = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int pink = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int textDarkGrey = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int white = 2131427347;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int BabyButtonDeselected = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int BabyButtonSelected = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int Camera = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int SegmentHighlightedBackground = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int SegmentNormalBackground = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int backwardChair = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int ballHugSquat = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int ballHuggingCouple = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ballRocking = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int bumpTrackerEmptyState = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int button_cancel = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button_start = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int closeup_weeks_10 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int closeup_weeks_11 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int closeup_weeks_12 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int closeup_weeks_13 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int closeup_weeks_14 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int closeup_weeks_15 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int closeup_weeks_16 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int closeup_weeks_17 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int closeup_weeks_18 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int closeup_weeks_19 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int closeup_weeks_20 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int closeup_weeks_21 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int closeup_weeks_22 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int closeup_weeks_23 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int closeup_weeks_24 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int closeup_weeks_25 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int closeup_weeks_26 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int closeup_weeks_27 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int closeup_weeks_28 = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int closeup_weeks_29 = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int closeup_weeks_30 = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int closeup_weeks_31 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int closeup_weeks_32 = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int closeup_weeks_33 = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int closeup_weeks_34 = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int closeup_weeks_35 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int closeup_weeks_36 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int closeup_weeks_37 = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int closeup_weeks_38 = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int closeup_weeks_39 = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int closeup_weeks_4 = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int closeup_weeks_40 = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int closeup_weeks_5 = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int closeup_weeks_6 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int closeup_weeks_7 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int closeup_weeks_8 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int closeup_weeks_9 = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int emptyState_approvedMedications = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int emptyState_babyNames = 2130837554;
			
			// aapt resource value: 0x7f0200c9
			public const int emptyState_breastPumpingLog = 2130837705;
			
			// aapt resource value: 0x7f020033
			public const int emptyState_breastfeedingLog = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int emptyState_contractionTimer = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int emptyState_diaperLog = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int emptyState_exerciseLog = 2130837558;
			
			// aapt resource value: 0x7f0200ca
			public const int emptyState_familyVaccines = 2130837706;
			
			// aapt resource value: 0x7f020037
			public const int emptyState_healthyLifestyleChanges = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int emptyState_kickCounter = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int emptyState_laborPositions = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int emptyState_prenatalTestLog = 2130837562;
			
			// aapt resource value: 0x7f0200cb
			public const int emptyState_weightTracker = 2130837707;
			
			// aapt resource value: 0x7f02003b
			public const int fruits_week_10 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int fruits_week_11 = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int fruits_week_12 = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int fruits_week_13 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int fruits_week_14 = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int fruits_week_15 = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int fruits_week_16 = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int fruits_week_17 = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int fruits_week_18 = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int fruits_week_19 = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int fruits_week_20 = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int fruits_week_21 = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int fruits_week_22 = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int fruits_week_23 = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int fruits_week_24 = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int fruits_week_25 = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int fruits_week_26 = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int fruits_week_27 = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int fruits_week_28 = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int fruits_week_29 = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int fruits_week_30 = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int fruits_week_31 = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int fruits_week_32 = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int fruits_week_33 = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int fruits_week_34 = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int fruits_week_35 = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int fruits_week_36 = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int fruits_week_37 = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int fruits_week_38 = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int fruits_week_39 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int fruits_week_4 = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int fruits_week_40 = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int fruits_week_5 = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int fruits_week_6 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int fruits_week_7 = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int fruits_week_8 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int fruits_week_9 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int headboardHug = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int kickButtonEnabled = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int kickButtonOff = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int logCellBackgroundDark = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int logCellBackgroundLight = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int logHeaderBackground = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int map = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int mini_logo = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int peanutBall = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int pillowHug = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int rounded_pink_rectangle = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int rounded_pink_rectangle_border = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int rounded_pink_rectangle_border_pink_fill = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int rounded_pink_rectangle_border_white_fill = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int rounded_segmented_button_left_selected = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int rounded_segmented_button_right = 2130837615;
			
			// aapt resource value: 0x7f0200cc
			public const int selectionCheckboxNotSelected = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int selectionCheckboxSelected = 2130837709;
			
			// aapt resource value: 0x7f020070
			public const int selectionRadioNotSelected = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int selectionRadioSelected = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int sideview_weeks_10 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int sideview_weeks_11 = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int sideview_weeks_12 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int sideview_weeks_13 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int sideview_weeks_14 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int sideview_weeks_15 = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int sideview_weeks_16 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int sideview_weeks_17 = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int sideview_weeks_18 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int sideview_weeks_19 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int sideview_weeks_20 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int sideview_weeks_21 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int sideview_weeks_22 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int sideview_weeks_23 = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int sideview_weeks_24 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int sideview_weeks_25 = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int sideview_weeks_26 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int sideview_weeks_27 = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int sideview_weeks_28 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int sideview_weeks_29 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int sideview_weeks_30 = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int sideview_weeks_31 = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int sideview_weeks_32 = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int sideview_weeks_33 = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int sideview_weeks_34 = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int sideview_weeks_35 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int sideview_weeks_36 = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int sideview_weeks_37 = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int sideview_weeks_38 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int sideview_weeks_39 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int sideview_weeks_4 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int sideview_weeks_40 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int sideview_weeks_5 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int sideview_weeks_6 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int sideview_weeks_7 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int sideview_weeks_8 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int sideview_weeks_9 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int slowDance = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int standingHug = 2130837656;
			
			// aapt resource value: 0x7f0200a4
			public const int tile_approved_medications = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int tile_baby_journal = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int tile_back_pain = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int tile_breast_pumping_log = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int tile_breastfeeding_basics = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int tile_bump_photos = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int tile_common_discomforts = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int tile_contraction_timer = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int tile_diaper_log = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int tile_early_labor_checklist = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int tile_exercise = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int tile_exercise_log = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int tile_family_vaccines = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int tile_favorite_names = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int tile_feeding_log = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int tile_healthy_eating = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int tile_healthy_lifestyle_changes = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int tile_heartburn = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int tile_hospital_map = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int tile_important_phone_numbers = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int tile_kick_counter = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int tile_labor_instructions = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int tile_labor_positions = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int tile_labor_preferences = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int tile_labor_stages = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int tile_morning_sickness = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int tile_my_profile = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int tile_newborn_sleep = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int tile_postpartum_care = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int tile_pregnancy_journal = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int tile_prenatal_test_log = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int tile_prenatal_visits = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int tile_ultrasound_photos = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int tile_upcoming_classes = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int tile_warning_signs = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int tile_weight_tracker = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int tile_when_to_go = 2130837704;
			
			// aapt resource value: 0x7f020099
			public const int ultrasoundEmptyState = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int x1Acontraction = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int x1Adial = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int x1Bcontraction = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int x1Bdial = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int x1Ccontraction = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int x1Cdial = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int x2contraction = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int x2dial = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int x3contraction = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int x3dial = 2130837667;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0d0041
			public const int ALT = 2131558465;
			
			// aapt resource value: 0x7f0d00dd
			public const int ButtonContainer = 2131558621;
			
			// aapt resource value: 0x7f0d0042
			public const int CTRL = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int FUNCTION = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int META = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int SHIFT = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int SYM = 2131558470;
			
			// aapt resource value: 0x7f0d01c4
			public const int aboutCysarex = 2131558852;
			
			// aapt resource value: 0x7f0d01c5
			public const int aboutCysarexImg = 2131558853;
			
			// aapt resource value: 0x7f0d0159
			public const int action0 = 2131558745;
			
			// aapt resource value: 0x7f0d0094
			public const int action_bar = 2131558548;
			
			// aapt resource value: 0x7f0d0001
			public const int action_bar_activity_content = 2131558401;
			
			// aapt resource value: 0x7f0d0093
			public const int action_bar_container = 2131558547;
			
			// aapt resource value: 0x7f0d008f
			public const int action_bar_root = 2131558543;
			
			// aapt resource value: 0x7f0d0002
			public const int action_bar_spinner = 2131558402;
			
			// aapt resource value: 0x7f0d0071
			public const int action_bar_subtitle = 2131558513;
			
			// aapt resource value: 0x7f0d0070
			public const int action_bar_title = 2131558512;
			
			// aapt resource value: 0x7f0d0156
			public const int action_container = 2131558742;
			
			// aapt resource value: 0x7f0d0095
			public const int action_context_bar = 2131558549;
			
			// aapt resource value: 0x7f0d015d
			public const int action_divider = 2131558749;
			
			// aapt resource value: 0x7f0d0157
			public const int action_image = 2131558743;
			
			// aapt resource value: 0x7f0d0003
			public const int action_menu_divider = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int action_menu_presenter = 2131558404;
			
			// aapt resource value: 0x7f0d0091
			public const int action_mode_bar = 2131558545;
			
			// aapt resource value: 0x7f0d0090
			public const int action_mode_bar_stub = 2131558544;
			
			// aapt resource value: 0x7f0d0072
			public const int action_mode_close_button = 2131558514;
			
			// aapt resource value: 0x7f0d0158
			public const int action_text = 2131558744;
			
			// aapt resource value: 0x7f0d0166
			public const int actions = 2131558758;
			
			// aapt resource value: 0x7f0d0073
			public const int activity_chooser_view_content = 2131558515;
			
			// aapt resource value: 0x7f0d0036
			public const int @add = 2131558454;
			
			// aapt resource value: 0x7f0d01f2
			public const int addLogBtn = 2131558898;
			
			// aapt resource value: 0x7f0d0200
			public const int addLog_txt = 2131558912;
			
			// aapt resource value: 0x7f0d01af
			public const int addMissedSessionTxt = 2131558831;
			
			// aapt resource value: 0x7f0d0201
			public const int addPhotoButton = 2131558913;
			
			// aapt resource value: 0x7f0d0202
			public const int addPhotoImage = 2131558914;
			
			// aapt resource value: 0x7f0d0203
			public const int addQuestionButton = 2131558915;
			
			// aapt resource value: 0x7f0d00e3
			public const int addTxt = 2131558627;
			
			// aapt resource value: 0x7f0d0204
			public const int add_txt = 2131558916;
			
			// aapt resource value: 0x7f0d0024
			public const int adjust_height = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int adjust_width = 2131558437;
			
			// aapt resource value: 0x7f0d01fa
			public const int afterBaby = 2131558906;
			
			// aapt resource value: 0x7f0d0205
			public const int afterBabyPhoto = 2131558917;
			
			// aapt resource value: 0x7f0d0206
			public const int afterbabyphoto = 2131558918;
			
			// aapt resource value: 0x7f0d0207
			public const int afterbabyphotolayout = 2131558919;
			
			// aapt resource value: 0x7f0d0208
			public const int afterbabystackedtextlayout = 2131558920;
			
			// aapt resource value: 0x7f0d00bb
			public const int alertDialogCancel = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int alertDialogConfirm = 2131558588;
			
			// aapt resource value: 0x7f0d0086
			public const int alertTitle = 2131558534;
			
			// aapt resource value: 0x7f0d006b
			public const int all = 2131558507;
			
			// aapt resource value: 0x7f0d0047
			public const int always = 2131558471;
			
			// aapt resource value: 0x7f0d00df
			public const int amountTxt = 2131558623;
			
			// aapt resource value: 0x7f0d01bc
			public const int appSettings = 2131558844;
			
			// aapt resource value: 0x7f0d01bd
			public const int appSettingsImg = 2131558845;
			
			// aapt resource value: 0x7f0d0209
			public const int appToolbar = 2131558921;
			
			// aapt resource value: 0x7f0d020a
			public const int appToolbarTitle = 2131558922;
			
			// aapt resource value: 0x7f0d020b
			public const int askSiriButton = 2131558923;
			
			// aapt resource value: 0x7f0d006c
			public const int @async = 2131558508;
			
			// aapt resource value: 0x7f0d002a
			public const int auto = 2131558442;
			
			// aapt resource value: 0x7f0d00cc
			public const int averageTxt = 2131558604;
			
			// aapt resource value: 0x7f0d020c
			public const int babyButtonContainer = 2131558924;
			
			// aapt resource value: 0x7f0d018b
			public const int babyGenderText = 2131558795;
			
			// aapt resource value: 0x7f0d0190
			public const int babyGenderText2 = 2131558800;
			
			// aapt resource value: 0x7f0d0182
			public const int babyNameEditText = 2131558786;
			
			// aapt resource value: 0x7f0d0184
			public const int babyNameEditText2 = 2131558788;
			
			// aapt resource value: 0x7f0d0186
			public const int babyNameEditText3 = 2131558790;
			
			// aapt resource value: 0x7f0d0183
			public const int babyNameText2 = 2131558787;
			
			// aapt resource value: 0x7f0d0185
			public const int babyNameText3 = 2131558789;
			
			// aapt resource value: 0x7f0d01e6
			public const int babyPhoto = 2131558886;
			
			// aapt resource value: 0x7f0d01d5
			public const int backImg = 2131558869;
			
			// aapt resource value: 0x7f0d020d
			public const int back_img = 2131558925;
			
			// aapt resource value: 0x7f0d020e
			public const int back_iv = 2131558926;
			
			// aapt resource value: 0x7f0d003e
			public const int beginning = 2131558462;
			
			// aapt resource value: 0x7f0d006d
			public const int blocking = 2131558509;
			
			// aapt resource value: 0x7f0d020f
			public const int bloodPressureLabel = 2131558927;
			
			// aapt resource value: 0x7f0d0210
			public const int bloodPressureValue = 2131558928;
			
			// aapt resource value: 0x7f0d00e2
			public const int bothBtn = 2131558626;
			
			// aapt resource value: 0x7f0d0211
			public const int both_btn = 2131558929;
			
			// aapt resource value: 0x7f0d00f7
			public const int bottleBtn = 2131558647;
			
			// aapt resource value: 0x7f0d004c
			public const int bottom = 2131558476;
			
			// aapt resource value: 0x7f0d00c2
			public const int bottom_navigation = 2131558594;
			
			// aapt resource value: 0x7f0d00f6
			public const int breastBtn = 2131558646;
			
			// aapt resource value: 0x7f0d01ab
			public const int btnAddQuestion = 2131558827;
			
			// aapt resource value: 0x7f0d0178
			public const int btnCancel = 2131558776;
			
			// aapt resource value: 0x7f0d0177
			public const int btnChooseExisting = 2131558775;
			
			// aapt resource value: 0x7f0d016f
			public const int btnDelete = 2131558767;
			
			// aapt resource value: 0x7f0d0212
			public const int btnDeleteAll = 2131558930;
			
			// aapt resource value: 0x7f0d01ea
			public const int btnDelivered = 2131558890;
			
			// aapt resource value: 0x7f0d0213
			public const int btnDownloadPdf = 2131558931;
			
			// aapt resource value: 0x7f0d0173
			public const int btnEdit = 2131558771;
			
			// aapt resource value: 0x7f0d0214
			public const int btnExport = 2131558932;
			
			// aapt resource value: 0x7f0d0215
			public const int btnNextWeek = 2131558933;
			
			// aapt resource value: 0x7f0d0216
			public const int btnPreviousWeek = 2131558934;
			
			// aapt resource value: 0x7f0d01ac
			public const int btnPrimary = 2131558828;
			
			// aapt resource value: 0x7f0d0217
			public const int btnReset = 2131558935;
			
			// aapt resource value: 0x7f0d017c
			public const int btnSave = 2131558780;
			
			// aapt resource value: 0x7f0d01eb
			public const int btnSetGender = 2131558891;
			
			// aapt resource value: 0x7f0d016e
			public const int btnShare = 2131558766;
			
			// aapt resource value: 0x7f0d0218
			public const int btnSubmit = 2131558936;
			
			// aapt resource value: 0x7f0d0176
			public const int btnTakePhoto = 2131558774;
			
			// aapt resource value: 0x7f0d00eb
			public const int btnUpload = 2131558635;
			
			// aapt resource value: 0x7f0d0219
			public const int btn_cancel = 2131558937;
			
			// aapt resource value: 0x7f0d021a
			public const int btn_choose_existing = 2131558938;
			
			// aapt resource value: 0x7f0d021b
			public const int btn_conception = 2131558939;
			
			// aapt resource value: 0x7f0d021c
			public const int btn_delete_all = 2131558940;
			
			// aapt resource value: 0x7f0d021d
			public const int btn_edit = 2131558941;
			
			// aapt resource value: 0x7f0d021e
			public const int btn_next = 2131558942;
			
			// aapt resource value: 0x7f0d021f
			public const int btn_period = 2131558943;
			
			// aapt resource value: 0x7f0d0220
			public const int btn_share = 2131558944;
			
			// aapt resource value: 0x7f0d0221
			public const int btn_take_photo = 2131558945;
			
			// aapt resource value: 0x7f0d0222
			public const int btn_upload = 2131558946;
			
			// aapt resource value: 0x7f0d0175
			public const int buttonContainer = 2131558773;
			
			// aapt resource value: 0x7f0d0079
			public const int buttonPanel = 2131558521;
			
			// aapt resource value: 0x7f0d00c6
			public const int calculateDateEditText = 2131558598;
			
			// aapt resource value: 0x7f0d0223
			public const int calculate_date = 2131558947;
			
			// aapt resource value: 0x7f0d00c7
			public const int calculatedDateText = 2131558599;
			
			// aapt resource value: 0x7f0d0224
			public const int calculated_date_text = 2131558948;
			
			// aapt resource value: 0x7f0d01ff
			public const int cancel = 2131558911;
			
			// aapt resource value: 0x7f0d00f8
			public const int cancelBtn = 2131558648;
			
			// aapt resource value: 0x7f0d015a
			public const int cancel_action = 2131558746;
			
			// aapt resource value: 0x7f0d0054
			public const int center = 2131558484;
			
			// aapt resource value: 0x7f0d0058
			public const int center_horizontal = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int center_vertical = 2131558489;
			
			// aapt resource value: 0x7f0d008d
			public const int checkbox = 2131558541;
			
			// aapt resource value: 0x7f0d01fc
			public const int checkboxy = 2131558908;
			
			// aapt resource value: 0x7f0d0225
			public const int childFragmentContainer = 2131558949;
			
			// aapt resource value: 0x7f0d00b3
			public const int chooseDateEditText = 2131558579;
			
			// aapt resource value: 0x7f0d01fe
			public const int chooseExisting = 2131558910;
			
			// aapt resource value: 0x7f0d0226
			public const int choose_date = 2131558950;
			
			// aapt resource value: 0x7f0d0162
			public const int chronometer = 2131558754;
			
			// aapt resource value: 0x7f0d0068
			public const int clip_horizontal = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int clip_vertical = 2131558505;
			
			// aapt resource value: 0x7f0d0048
			public const int collapseActionView = 2131558472;
			
			// aapt resource value: 0x7f0d00c4
			public const int conceptionBtn = 2131558596;
			
			// aapt resource value: 0x7f0d0104
			public const int containBody = 2131558660;
			
			// aapt resource value: 0x7f0d011d
			public const int containBullets = 2131558685;
			
			// aapt resource value: 0x7f0d0196
			public const int containContents = 2131558806;
			
			// aapt resource value: 0x7f0d0115
			public const int containContractionImage = 2131558677;
			
			// aapt resource value: 0x7f0d0113
			public const int containDialImage = 2131558675;
			
			// aapt resource value: 0x7f0d0117
			public const int containDuration = 2131558679;
			
			// aapt resource value: 0x7f0d011a
			public const int containFrequency = 2131558682;
			
			// aapt resource value: 0x7f0d016c
			public const int containGridView = 2131558764;
			
			// aapt resource value: 0x7f0d0116
			public const int containInfo = 2131558678;
			
			// aapt resource value: 0x7f0d010d
			public const int containItemOptions = 2131558669;
			
			// aapt resource value: 0x7f0d0170
			public const int containPhoto = 2131558768;
			
			// aapt resource value: 0x7f0d00ea
			public const int containPhotoText = 2131558634;
			
			// aapt resource value: 0x7f0d01aa
			public const int containQuestionAnswer = 2131558826;
			
			// aapt resource value: 0x7f0d0227
			public const int containQuestionsAnswers = 2131558951;
			
			// aapt resource value: 0x7f0d00e5
			public const int containRoot = 2131558629;
			
			// aapt resource value: 0x7f0d0195
			public const int containScrollView = 2131558805;
			
			// aapt resource value: 0x7f0d00e6
			public const int containViews = 2131558630;
			
			// aapt resource value: 0x7f0d0228
			public const int contain_body = 2131558952;
			
			// aapt resource value: 0x7f0d0229
			public const int contain_doctors_note_text = 2131558953;
			
			// aapt resource value: 0x7f0d022a
			public const int contain_photo = 2131558954;
			
			// aapt resource value: 0x7f0d00d3
			public const int container = 2131558611;
			
			// aapt resource value: 0x7f0d0089
			public const int content = 2131558537;
			
			// aapt resource value: 0x7f0d007c
			public const int contentPanel = 2131558524;
			
			// aapt resource value: 0x7f0d00c1
			public const int content_frame = 2131558593;
			
			// aapt resource value: 0x7f0d00c8
			public const int contentsLayoutContainer = 2131558600;
			
			// aapt resource value: 0x7f0d00d4
			public const int coordinator = 2131558612;
			
			// aapt resource value: 0x7f0d0083
			public const int custom = 2131558531;
			
			// aapt resource value: 0x7f0d0082
			public const int customPanel = 2131558530;
			
			// aapt resource value: 0x7f0d002b
			public const int dark = 2131558443;
			
			// aapt resource value: 0x7f0d00cf
			public const int dateInputText = 2131558607;
			
			// aapt resource value: 0x7f0d00ce
			public const int dateInputTitle = 2131558606;
			
			// aapt resource value: 0x7f0d022b
			public const int dateLabel = 2131558955;
			
			// aapt resource value: 0x7f0d022c
			public const int dateValue = 2131558956;
			
			// aapt resource value: 0x7f0d022d
			public const int date_text = 2131558957;
			
			// aapt resource value: 0x7f0d0092
			public const int decor_content_parent = 2131558546;
			
			// aapt resource value: 0x7f0d0076
			public const int default_activity_button = 2131558518;
			
			// aapt resource value: 0x7f0d017e
			public const int deliveredSwitch = 2131558782;
			
			// aapt resource value: 0x7f0d00d6
			public const int design_bottom_sheet = 2131558614;
			
			// aapt resource value: 0x7f0d00db
			public const int design_menu_item_action_area = 2131558619;
			
			// aapt resource value: 0x7f0d00da
			public const int design_menu_item_action_area_stub = 2131558618;
			
			// aapt resource value: 0x7f0d00d9
			public const int design_menu_item_text = 2131558617;
			
			// aapt resource value: 0x7f0d00d8
			public const int design_navigation_view = 2131558616;
			
			// aapt resource value: 0x7f0d022e
			public const int details_delete_btn = 2131558958;
			
			// aapt resource value: 0x7f0d022f
			public const int details_edit_btn = 2131558959;
			
			// aapt resource value: 0x7f0d0230
			public const int details_save_btn = 2131558960;
			
			// aapt resource value: 0x7f0d01cf
			public const int dialogMessage = 2131558863;
			
			// aapt resource value: 0x7f0d01ce
			public const int dialogTitle = 2131558862;
			
			// aapt resource value: 0x7f0d00ba
			public const int dialogTitle2 = 2131558586;
			
			// aapt resource value: 0x7f0d0231
			public const int dialog_fl_miss_btl_other = 2131558961;
			
			// aapt resource value: 0x7f0d0232
			public const int dialog_fl_miss_cancel = 2131558962;
			
			// aapt resource value: 0x7f0d0233
			public const int dialog_fl_miss_last = 2131558963;
			
			// aapt resource value: 0x7f0d00e1
			public const int dirtyBtn = 2131558625;
			
			// aapt resource value: 0x7f0d0234
			public const int dirty_btn = 2131558964;
			
			// aapt resource value: 0x7f0d0030
			public const int disableHome = 2131558448;
			
			// aapt resource value: 0x7f0d010e
			public const int dotIndicator = 2131558670;
			
			// aapt resource value: 0x7f0d0235
			public const int dueDateLabel = 2131558965;
			
			// aapt resource value: 0x7f0d00b2
			public const int dueDateText = 2131558578;
			
			// aapt resource value: 0x7f0d0236
			public const int dueDateValue = 2131558966;
			
			// aapt resource value: 0x7f0d0179
			public const int editPhotoContainer = 2131558777;
			
			// aapt resource value: 0x7f0d0237
			public const int editText = 2131558967;
			
			// aapt resource value: 0x7f0d0096
			public const int edit_query = 2131558550;
			
			// aapt resource value: 0x7f0d01f8
			public const int educationResources = 2131558904;
			
			// aapt resource value: 0x7f0d0238
			public const int email = 2131558968;
			
			// aapt resource value: 0x7f0d00bf
			public const int emailText = 2131558591;
			
			// aapt resource value: 0x7f0d00f0
			public const int emptyStateBtn = 2131558640;
			
			// aapt resource value: 0x7f0d00ee
			public const int emptyStateImg = 2131558638;
			
			// aapt resource value: 0x7f0d00ef
			public const int emptyStateText = 2131558639;
			
			// aapt resource value: 0x7f0d0239
			public const int emptyState_img = 2131558969;
			
			// aapt resource value: 0x7f0d023a
			public const int emptyState_txt = 2131558970;
			
			// aapt resource value: 0x7f0d003f
			public const int end = 2131558463;
			
			// aapt resource value: 0x7f0d00fe
			public const int endBtn = 2131558654;
			
			// aapt resource value: 0x7f0d0168
			public const int end_padder = 2131558760;
			
			// aapt resource value: 0x7f0d004e
			public const int enterAlways = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int enterAlwaysCollapsed = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int exitUntilCollapsed = 2131558480;
			
			// aapt resource value: 0x7f0d0074
			public const int expand_activities_button = 2131558516;
			
			// aapt resource value: 0x7f0d008c
			public const int expanded_menu = 2131558540;
			
			// aapt resource value: 0x7f0d01c8
			public const int exportDataToPDF = 2131558856;
			
			// aapt resource value: 0x7f0d01c9
			public const int exportDataToPDFImg = 2131558857;
			
			// aapt resource value: 0x7f0d00f5
			public const int exportDetailsFragmentBtnEdit = 2131558645;
			
			// aapt resource value: 0x7f0d00f4
			public const int exportDetailsFragmentBtnExport = 2131558644;
			
			// aapt resource value: 0x7f0d00f3
			public const int exportDetailsFragmentButtonContainer = 2131558643;
			
			// aapt resource value: 0x7f0d00f1
			public const int exportDetailsFragmentContainer = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int exportDetailsFragmentScrollView = 2131558642;
			
			// aapt resource value: 0x7f0d0065
			public const int fill = 2131558501;
			
			// aapt resource value: 0x7f0d006a
			public const int fill_horizontal = 2131558506;
			
			// aapt resource value: 0x7f0d005a
			public const int fill_vertical = 2131558490;
			
			// aapt resource value: 0x7f0d0066
			public const int filled = 2131558502;
			
			// aapt resource value: 0x7f0d023b
			public const int firstName = 2131558971;
			
			// aapt resource value: 0x7f0d00ad
			public const int firstNameEditText = 2131558573;
			
			// aapt resource value: 0x7f0d00bd
			public const int firstNameText = 2131558589;
			
			// aapt resource value: 0x7f0d0063
			public const int @fixed = 2131558499;
			
			// aapt resource value: 0x7f0d023c
			public const int flyonViewPager = 2131558972;
			
			// aapt resource value: 0x7f0d006e
			public const int forever = 2131558510;
			
			// aapt resource value: 0x7f0d023d
			public const int fragmentContainer = 2131558973;
			
			// aapt resource value: 0x7f0d023e
			public const int fragment_html_view_root = 2131558974;
			
			// aapt resource value: 0x7f0d023f
			public const int fragment_sleep_info_text = 2131558975;
			
			// aapt resource value: 0x7f0d0240
			public const int fragment_tool_feeding_button_segment_container = 2131558976;
			
			// aapt resource value: 0x7f0d0241
			public const int fragment_tool_feeding_end_button = 2131558977;
			
			// aapt resource value: 0x7f0d0242
			public const int fragment_tool_feeding_left_button = 2131558978;
			
			// aapt resource value: 0x7f0d0243
			public const int fragment_tool_feeding_other_button = 2131558979;
			
			// aapt resource value: 0x7f0d0244
			public const int fragment_tool_feeding_pause_button = 2131558980;
			
			// aapt resource value: 0x7f0d0245
			public const int fragment_tool_feeding_right_button = 2131558981;
			
			// aapt resource value: 0x7f0d0246
			public const int frame_log = 2131558982;
			
			// aapt resource value: 0x7f0d0101
			public const int fullScreenImage = 2131558657;
			
			// aapt resource value: 0x7f0d000a
			public const int ghost_view = 2131558410;
			
			// aapt resource value: 0x7f0d0247
			public const int gridView = 2131558983;
			
			// aapt resource value: 0x7f0d0088
			public const int group_divider = 2131558536;
			
			// aapt resource value: 0x7f0d00d0
			public const int half_overlay = 2131558608;
			
			// aapt resource value: 0x7f0d0005
			public const int home = 2131558405;
			
			// aapt resource value: 0x7f0d0031
			public const int homeAsUp = 2131558449;
			
			// aapt resource value: 0x7f0d0078
			public const int icon = 2131558520;
			
			// aapt resource value: 0x7f0d0167
			public const int icon_group = 2131558759;
			
			// aapt resource value: 0x7f0d0027
			public const int icon_only = 2131558439;
			
			// aapt resource value: 0x7f0d0049
			public const int ifRoom = 2131558473;
			
			// aapt resource value: 0x7f0d0075
			public const int image = 2131558517;
			
			// aapt resource value: 0x7f0d0248
			public const int imgAddCamera = 2131558984;
			
			// aapt resource value: 0x7f0d00b6
			public const int imgBabyPhoto = 2131558582;
			
			// aapt resource value: 0x7f0d00b8
			public const int imgCamera = 2131558584;
			
			// aapt resource value: 0x7f0d0249
			public const int imgMap = 2131558985;
			
			// aapt resource value: 0x7f0d00e9
			public const int imgPhoto = 2131558633;
			
			// aapt resource value: 0x7f0d024a
			public const int imgThumbnail = 2131558986;
			
			// aapt resource value: 0x7f0d024b
			public const int img_back = 2131558987;
			
			// aapt resource value: 0x7f0d024c
			public const int img_photo = 2131558988;
			
			// aapt resource value: 0x7f0d024d
			public const int img_zoom = 2131558989;
			
			// aapt resource value: 0x7f0d024e
			public const int indicator = 2131558990;
			
			// aapt resource value: 0x7f0d0163
			public const int info = 2131558755;
			
			// aapt resource value: 0x7f0d0100
			public const int infoTxt = 2131558656;
			
			// aapt resource value: 0x7f0d006f
			public const int italic = 2131558511;
			
			// aapt resource value: 0x7f0d0109
			public const int itemDetailsFragmentBtnDelete = 2131558665;
			
			// aapt resource value: 0x7f0d0107
			public const int itemDetailsFragmentBtnEdit = 2131558663;
			
			// aapt resource value: 0x7f0d0108
			public const int itemDetailsFragmentBtnSave = 2131558664;
			
			// aapt resource value: 0x7f0d0106
			public const int itemDetailsFragmentScrollView = 2131558662;
			
			// aapt resource value: 0x7f0d0000
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			// aapt resource value: 0x7f0d010a
			public const int kickBtn = 2131558666;
			
			// aapt resource value: 0x7f0d024f
			public const int kickCnt = 2131558991;
			
			// aapt resource value: 0x7f0d010b
			public const int kickCountTxt = 2131558667;
			
			// aapt resource value: 0x7f0d0250
			public const int kick_btn = 2131558992;
			
			// aapt resource value: 0x7f0d0251
			public const int labResultsLabel = 2131558993;
			
			// aapt resource value: 0x7f0d0252
			public const int labResultsValue = 2131558994;
			
			// aapt resource value: 0x7f0d0253
			public const int label = 2131558995;
			
			// aapt resource value: 0x7f0d0055
			public const int labeled = 2131558485;
			
			// aapt resource value: 0x7f0d01f9
			public const int laborBirth = 2131558905;
			
			// aapt resource value: 0x7f0d010c
			public const int laborViewPager = 2131558668;
			
			// aapt resource value: 0x7f0d0254
			public const int labor_stage_tab = 2131558996;
			
			// aapt resource value: 0x7f0d00d2
			public const int largeLabel = 2131558610;
			
			// aapt resource value: 0x7f0d00fa
			public const int lastFedTxt = 2131558650;
			
			// aapt resource value: 0x7f0d0255
			public const int lastFed_txt = 2131558997;
			
			// aapt resource value: 0x7f0d0256
			public const int lastName = 2131558998;
			
			// aapt resource value: 0x7f0d00ae
			public const int lastNameEditText = 2131558574;
			
			// aapt resource value: 0x7f0d00be
			public const int lastNameText = 2131558590;
			
			// aapt resource value: 0x7f0d00c3
			public const int lastPeriodBtn = 2131558595;
			
			// aapt resource value: 0x7f0d01ad
			public const int lastSessionTxt = 2131558829;
			
			// aapt resource value: 0x7f0d00f9
			public const int lastTimeTxt = 2131558649;
			
			// aapt resource value: 0x7f0d0257
			public const int lastTime_txt = 2131558999;
			
			// aapt resource value: 0x7f0d0110
			public const int layoutBody = 2131558672;
			
			// aapt resource value: 0x7f0d01e9
			public const int layoutButtonContainer = 2131558889;
			
			// aapt resource value: 0x7f0d0258
			public const int layoutContents = 2131559000;
			
			// aapt resource value: 0x7f0d01de
			public const int layoutHeader = 2131558878;
			
			// aapt resource value: 0x7f0d00ed
			public const int layoutInfo = 2131558637;
			
			// aapt resource value: 0x7f0d0102
			public const int layoutParent = 2131558658;
			
			// aapt resource value: 0x7f0d01e5
			public const int layoutPhoto = 2131558885;
			
			// aapt resource value: 0x7f0d00b7
			public const int layoutPhotoText = 2131558583;
			
			// aapt resource value: 0x7f0d00e4
			public const int layoutRoot = 2131558628;
			
			// aapt resource value: 0x7f0d01e1
			public const int layoutTitle = 2131558881;
			
			// aapt resource value: 0x7f0d019e
			public const int lblBloodPressure = 2131558814;
			
			// aapt resource value: 0x7f0d0172
			public const int lblCaption = 2131558770;
			
			// aapt resource value: 0x7f0d01db
			public const int lblClassName = 2131558875;
			
			// aapt resource value: 0x7f0d0119
			public const int lblConDuration = 2131558681;
			
			// aapt resource value: 0x7f0d0259
			public const int lblConDurationNum = 2131559001;
			
			// aapt resource value: 0x7f0d0118
			public const int lblConDurationTitle = 2131558680;
			
			// aapt resource value: 0x7f0d011c
			public const int lblConFrequency = 2131558684;
			
			// aapt resource value: 0x7f0d025a
			public const int lblConFrequencyNum = 2131559002;
			
			// aapt resource value: 0x7f0d011b
			public const int lblConFrequencyTitle = 2131558683;
			
			// aapt resource value: 0x7f0d0171
			public const int lblDate = 2131558769;
			
			// aapt resource value: 0x7f0d01b2
			public const int lblDeleteIcon = 2131558834;
			
			// aapt resource value: 0x7f0d019d
			public const int lblDoctorQuestions = 2131558813;
			
			// aapt resource value: 0x7f0d019b
			public const int lblDueDate = 2131558811;
			
			// aapt resource value: 0x7f0d0114
			public const int lblDuration = 2131558676;
			
			// aapt resource value: 0x7f0d00ec
			public const int lblFooter = 2131558636;
			
			// aapt resource value: 0x7f0d0103
			public const int lblHeader = 2131558659;
			
			// aapt resource value: 0x7f0d01dc
			public const int lblIcon = 2131558876;
			
			// aapt resource value: 0x7f0d00b9
			public const int lblImageText = 2131558585;
			
			// aapt resource value: 0x7f0d01a2
			public const int lblLabResults = 2131558818;
			
			// aapt resource value: 0x7f0d0199
			public const int lblMyWeight = 2131558809;
			
			// aapt resource value: 0x7f0d025b
			public const int lblPhotAlbunEmptyState = 2131559003;
			
			// aapt resource value: 0x7f0d01b1
			public const int lblQuestion = 2131558833;
			
			// aapt resource value: 0x7f0d01ed
			public const int lblRemaining = 2131558893;
			
			// aapt resource value: 0x7f0d0112
			public const int lblStageDetails = 2131558674;
			
			// aapt resource value: 0x7f0d0111
			public const int lblStageHeader = 2131558673;
			
			// aapt resource value: 0x7f0d025c
			public const int lblSubtitle = 2131559004;
			
			// aapt resource value: 0x7f0d01a8
			public const int lblTests = 2131558824;
			
			// aapt resource value: 0x7f0d0105
			public const int lblText = 2131558661;
			
			// aapt resource value: 0x7f0d00e7
			public const int lblTitle = 2131558631;
			
			// aapt resource value: 0x7f0d01ee
			public const int lblTrimester = 2131558894;
			
			// aapt resource value: 0x7f0d01a6
			public const int lblUltrasound = 2131558822;
			
			// aapt resource value: 0x7f0d01a0
			public const int lblVisitors = 2131558816;
			
			// aapt resource value: 0x7f0d0197
			public const int lblWeeksPregnant = 2131558807;
			
			// aapt resource value: 0x7f0d01a4
			public const int lblWeightProgress = 2131558820;
			
			// aapt resource value: 0x7f0d025d
			public const int lbl_footer = 2131559005;
			
			// aapt resource value: 0x7f0d025e
			public const int lbl_header = 2131559006;
			
			// aapt resource value: 0x7f0d005b
			public const int left = 2131558491;
			
			// aapt resource value: 0x7f0d00fb
			public const int leftBtn = 2131558651;
			
			// aapt resource value: 0x7f0d002c
			public const int light = 2131558444;
			
			// aapt resource value: 0x7f0d001c
			public const int line1 = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int line3 = 2131558429;
			
			// aapt resource value: 0x7f0d002d
			public const int listMode = 2131558445;
			
			// aapt resource value: 0x7f0d01da
			public const int listView = 2131558874;
			
			// aapt resource value: 0x7f0d0077
			public const int list_item = 2131558519;
			
			// aapt resource value: 0x7f0d025f
			public const int logCrud_addBtn = 2131559007;
			
			// aapt resource value: 0x7f0d0260
			public const int logCrud_logsFragment = 2131559008;
			
			// aapt resource value: 0x7f0d011e
			public const int logFilterFragmentButtonContainer = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int logFilterFragmentFrameLayout = 2131558687;
			
			// aapt resource value: 0x7f0d0122
			public const int logFragmentBtnDeleteAll = 2131558690;
			
			// aapt resource value: 0x7f0d0121
			public const int logFragmentBtnDownloadPdf = 2131558689;
			
			// aapt resource value: 0x7f0d0120
			public const int logFragmentTableView = 2131558688;
			
			// aapt resource value: 0x7f0d00cd
			public const int logFrameLayout = 2131558605;
			
			// aapt resource value: 0x7f0d0261
			public const int log_framelayout = 2131559009;
			
			// aapt resource value: 0x7f0d0123
			public const int mapImage = 2131558691;
			
			// aapt resource value: 0x7f0d01f6
			public const int masked = 2131558902;
			
			// aapt resource value: 0x7f0d015c
			public const int media_actions = 2131558748;
			
			// aapt resource value: 0x7f0d00a3
			public const int message = 2131558563;
			
			// aapt resource value: 0x7f0d0040
			public const int middle = 2131558464;
			
			// aapt resource value: 0x7f0d0060
			public const int mini = 2131558496;
			
			// aapt resource value: 0x7f0d0125
			public const int modalContent = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int modalFooter = 2131558694;
			
			// aapt resource value: 0x7f0d0124
			public const int modalTxt = 2131558692;
			
			// aapt resource value: 0x7f0d0262
			public const int modal_content = 2131559010;
			
			// aapt resource value: 0x7f0d0263
			public const int modal_footer = 2131559011;
			
			// aapt resource value: 0x7f0d0264
			public const int modal_text = 2131559012;
			
			// aapt resource value: 0x7f0d0143
			public const int mr_art = 2131558723;
			
			// aapt resource value: 0x7f0d0134
			public const int mr_cast_checkbox = 2131558708;
			
			// aapt resource value: 0x7f0d012d
			public const int mr_cast_close_button = 2131558701;
			
			// aapt resource value: 0x7f0d0128
			public const int mr_cast_group_icon = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int mr_cast_group_name = 2131558697;
			
			// aapt resource value: 0x7f0d0127
			public const int mr_cast_list = 2131558695;
			
			// aapt resource value: 0x7f0d012c
			public const int mr_cast_meta = 2131558700;
			
			// aapt resource value: 0x7f0d012e
			public const int mr_cast_meta_art = 2131558702;
			
			// aapt resource value: 0x7f0d0130
			public const int mr_cast_meta_subtitle = 2131558704;
			
			// aapt resource value: 0x7f0d012f
			public const int mr_cast_meta_title = 2131558703;
			
			// aapt resource value: 0x7f0d0132
			public const int mr_cast_route_icon = 2131558706;
			
			// aapt resource value: 0x7f0d0133
			public const int mr_cast_route_name = 2131558707;
			
			// aapt resource value: 0x7f0d0131
			public const int mr_cast_stop_button = 2131558705;
			
			// aapt resource value: 0x7f0d0135
			public const int mr_cast_volume_layout = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int mr_cast_volume_slider = 2131558710;
			
			// aapt resource value: 0x7f0d0138
			public const int mr_chooser_list = 2131558712;
			
			// aapt resource value: 0x7f0d013b
			public const int mr_chooser_route_desc = 2131558715;
			
			// aapt resource value: 0x7f0d0139
			public const int mr_chooser_route_icon = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int mr_chooser_route_name = 2131558714;
			
			// aapt resource value: 0x7f0d0137
			public const int mr_chooser_title = 2131558711;
			
			// aapt resource value: 0x7f0d0140
			public const int mr_close = 2131558720;
			
			// aapt resource value: 0x7f0d0146
			public const int mr_control_divider = 2131558726;
			
			// aapt resource value: 0x7f0d0151
			public const int mr_control_playback_ctrl = 2131558737;
			
			// aapt resource value: 0x7f0d0154
			public const int mr_control_subtitle = 2131558740;
			
			// aapt resource value: 0x7f0d0153
			public const int mr_control_title = 2131558739;
			
			// aapt resource value: 0x7f0d0152
			public const int mr_control_title_container = 2131558738;
			
			// aapt resource value: 0x7f0d0141
			public const int mr_custom_control = 2131558721;
			
			// aapt resource value: 0x7f0d0142
			public const int mr_default_control = 2131558722;
			
			// aapt resource value: 0x7f0d013d
			public const int mr_dialog_area = 2131558717;
			
			// aapt resource value: 0x7f0d014c
			public const int mr_dialog_header_name = 2131558732;
			
			// aapt resource value: 0x7f0d013c
			public const int mr_expandable_area = 2131558716;
			
			// aapt resource value: 0x7f0d0155
			public const int mr_group_expand_collapse = 2131558741;
			
			// aapt resource value: 0x7f0d012a
			public const int mr_group_volume_route_name = 2131558698;
			
			// aapt resource value: 0x7f0d012b
			public const int mr_group_volume_slider = 2131558699;
			
			// aapt resource value: 0x7f0d0144
			public const int mr_media_main_control = 2131558724;
			
			// aapt resource value: 0x7f0d013f
			public const int mr_name = 2131558719;
			
			// aapt resource value: 0x7f0d014d
			public const int mr_picker_close_button = 2131558733;
			
			// aapt resource value: 0x7f0d014e
			public const int mr_picker_list = 2131558734;
			
			// aapt resource value: 0x7f0d014f
			public const int mr_picker_route_icon = 2131558735;
			
			// aapt resource value: 0x7f0d0150
			public const int mr_picker_route_name = 2131558736;
			
			// aapt resource value: 0x7f0d0145
			public const int mr_playback_control = 2131558725;
			
			// aapt resource value: 0x7f0d013e
			public const int mr_title_bar = 2131558718;
			
			// aapt resource value: 0x7f0d0147
			public const int mr_volume_control = 2131558727;
			
			// aapt resource value: 0x7f0d0148
			public const int mr_volume_group_list = 2131558728;
			
			// aapt resource value: 0x7f0d014a
			public const int mr_volume_item_icon = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int mr_volume_slider = 2131558731;
			
			// aapt resource value: 0x7f0d0014
			public const int mtrl_child_content_container = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int mtrl_internal_children_alpha_tag = 2131558421;
			
			// aapt resource value: 0x7f0d0037
			public const int multiply = 2131558455;
			
			// aapt resource value: 0x7f0d0169
			public const int myImageView = 2131558761;
			
			// aapt resource value: 0x7f0d0265
			public const int myWeightLable = 2131559013;
			
			// aapt resource value: 0x7f0d0266
			public const int myWeightValue = 2131559014;
			
			// aapt resource value: 0x7f0d0267
			public const int name_first = 2131559015;
			
			// aapt resource value: 0x7f0d0268
			public const int name_last = 2131559016;
			
			// aapt resource value: 0x7f0d00d7
			public const int navigation_header_container = 2131558615;
			
			// aapt resource value: 0x7f0d004a
			public const int never = 2131558474;
			
			// aapt resource value: 0x7f0d0269
			public const int noButton = 2131559017;
			
			// aapt resource value: 0x7f0d0026
			public const int none = 2131558438;
			
			// aapt resource value: 0x7f0d002e
			public const int normal = 2131558446;
			
			// aapt resource value: 0x7f0d0165
			public const int notification_background = 2131558757;
			
			// aapt resource value: 0x7f0d015f
			public const int notification_main_column = 2131558751;
			
			// aapt resource value: 0x7f0d015e
			public const int notification_main_column_container = 2131558750;
			
			// aapt resource value: 0x7f0d00c0
			public const int notificationsSwitch = 2131558592;
			
			// aapt resource value: 0x7f0d00a8
			public const int numberBabiesText = 2131558568;
			
			// aapt resource value: 0x7f0d026a
			public const int number_babies_text = 2131559018;
			
			// aapt resource value: 0x7f0d016a
			public const int onboardingHeading = 2131558762;
			
			// aapt resource value: 0x7f0d016b
			public const int onboardingText = 2131558763;
			
			// aapt resource value: 0x7f0d026b
			public const int onboarding_heading = 2131559019;
			
			// aapt resource value: 0x7f0d026c
			public const int onboarding_text = 2131559020;
			
			// aapt resource value: 0x7f0d017f
			public const int oneBabyBtn = 2131558783;
			
			// aapt resource value: 0x7f0d00ff
			public const int otherBtn = 2131558655;
			
			// aapt resource value: 0x7f0d0067
			public const int outline = 2131558503;
			
			// aapt resource value: 0x7f0d01cc
			public const int overlay = 2131558860;
			
			// aapt resource value: 0x7f0d005e
			public const int parallax = 2131558494;
			
			// aapt resource value: 0x7f0d007b
			public const int parentPanel = 2131558523;
			
			// aapt resource value: 0x7f0d000b
			public const int parent_matrix = 2131558411;
			
			// aapt resource value: 0x7f0d00fc
			public const int pauseBtn = 2131558652;
			
			// aapt resource value: 0x7f0d01ae
			public const int pauseTimerBtn = 2131558830;
			
			// aapt resource value: 0x7f0d026d
			public const int photoAlbumContainer = 2131559021;
			
			// aapt resource value: 0x7f0d016d
			public const int photoAlbumGridView = 2131558765;
			
			// aapt resource value: 0x7f0d00b5
			public const int photoAlbumLayout = 2131558581;
			
			// aapt resource value: 0x7f0d00b4
			public const int photoAlbumLayoutContainer = 2131558580;
			
			// aapt resource value: 0x7f0d0174
			public const int photoDialogContainer = 2131558772;
			
			// aapt resource value: 0x7f0d00e8
			public const int photoLayout = 2131558632;
			
			// aapt resource value: 0x7f0d026e
			public const int photos_grid = 2131559022;
			
			// aapt resource value: 0x7f0d005f
			public const int pin = 2131558495;
			
			// aapt resource value: 0x7f0d01f4
			public const int prePregnancyTxt = 2131558900;
			
			// aapt resource value: 0x7f0d01be
			public const int pregnancyAndBaby = 2131558846;
			
			// aapt resource value: 0x7f0d017d
			public const int pregnancyAndBabyDueDate = 2131558781;
			
			// aapt resource value: 0x7f0d01bf
			public const int pregnancyAndBabyImg = 2131558847;
			
			// aapt resource value: 0x7f0d00ac
			public const int primaryUIBtn = 2131558572;
			
			// aapt resource value: 0x7f0d0006
			public const int progress_circular = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int progress_horizontal = 2131558407;
			
			// aapt resource value: 0x7f0d026f
			public const int pump_add_missed = 2131559023;
			
			// aapt resource value: 0x7f0d0270
			public const int pump_last_trackered = 2131559024;
			
			// aapt resource value: 0x7f0d0271
			public const int questionsLabel = 2131559025;
			
			// aapt resource value: 0x7f0d008e
			public const int radio = 2131558542;
			
			// aapt resource value: 0x7f0d00a9
			public const int radioBabyAmount = 2131558569;
			
			// aapt resource value: 0x7f0d0187
			public const int radioBabyGender = 2131558791;
			
			// aapt resource value: 0x7f0d018c
			public const int radioBabyGender2 = 2131558796;
			
			// aapt resource value: 0x7f0d0191
			public const int radioBabyGender3 = 2131558801;
			
			// aapt resource value: 0x7f0d00af
			public const int radioDueDate = 2131558575;
			
			// aapt resource value: 0x7f0d01b5
			public const int radioInputLayoutContainer = 2131558837;
			
			// aapt resource value: 0x7f0d01b4
			public const int radioInputTitle = 2131558836;
			
			// aapt resource value: 0x7f0d00a5
			public const int radioMultiBaby = 2131558565;
			
			// aapt resource value: 0x7f0d0272
			public const int radio_baby_amount = 2131559026;
			
			// aapt resource value: 0x7f0d0189
			public const int radio_boy = 2131558793;
			
			// aapt resource value: 0x7f0d018e
			public const int radio_boy2 = 2131558798;
			
			// aapt resource value: 0x7f0d0193
			public const int radio_boy3 = 2131558803;
			
			// aapt resource value: 0x7f0d0273
			public const int radio_btn_multiple_babies = 2131559027;
			
			// aapt resource value: 0x7f0d0274
			public const int radio_btn_no = 2131559028;
			
			// aapt resource value: 0x7f0d0275
			public const int radio_btn_single_baby = 2131559029;
			
			// aapt resource value: 0x7f0d0276
			public const int radio_btn_three = 2131559030;
			
			// aapt resource value: 0x7f0d0277
			public const int radio_btn_two = 2131559031;
			
			// aapt resource value: 0x7f0d0278
			public const int radio_btn_yes = 2131559032;
			
			// aapt resource value: 0x7f0d0188
			public const int radio_dontKnow = 2131558792;
			
			// aapt resource value: 0x7f0d018d
			public const int radio_dontKnow2 = 2131558797;
			
			// aapt resource value: 0x7f0d0192
			public const int radio_dontKnow3 = 2131558802;
			
			// aapt resource value: 0x7f0d018a
			public const int radio_girl = 2131558794;
			
			// aapt resource value: 0x7f0d018f
			public const int radio_girl2 = 2131558799;
			
			// aapt resource value: 0x7f0d0194
			public const int radio_girl3 = 2131558804;
			
			// aapt resource value: 0x7f0d0279
			public const int radio_group = 2131559033;
			
			// aapt resource value: 0x7f0d027a
			public const int radio_multi_baby = 2131559034;
			
			// aapt resource value: 0x7f0d00a6
			public const int radio_multipleBaby = 2131558566;
			
			// aapt resource value: 0x7f0d00b1
			public const int radio_no = 2131558577;
			
			// aapt resource value: 0x7f0d00a7
			public const int radio_singleBaby = 2131558567;
			
			// aapt resource value: 0x7f0d00ab
			public const int radio_three = 2131558571;
			
			// aapt resource value: 0x7f0d00aa
			public const int radio_two = 2131558570;
			
			// aapt resource value: 0x7f0d00b0
			public const int radio_yes = 2131558576;
			
			// aapt resource value: 0x7f0d027b
			public const int radiobuttoncontainer = 2131559035;
			
			// aapt resource value: 0x7f0d01c2
			public const int rateTheApp = 2131558850;
			
			// aapt resource value: 0x7f0d01c3
			public const int rateTheAppImg = 2131558851;
			
			// aapt resource value: 0x7f0d01b0
			public const int relativeLayout1 = 2131558832;
			
			// aapt resource value: 0x7f0d01c6
			public const int resetApp = 2131558854;
			
			// aapt resource value: 0x7f0d01c7
			public const int resetAppImg = 2131558855;
			
			// aapt resource value: 0x7f0d005c
			public const int right = 2131558492;
			
			// aapt resource value: 0x7f0d00fd
			public const int rightBtn = 2131558653;
			
			// aapt resource value: 0x7f0d0164
			public const int right_icon = 2131558756;
			
			// aapt resource value: 0x7f0d0160
			public const int right_side = 2131558752;
			
			// aapt resource value: 0x7f0d000c
			public const int save_image_matrix = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int save_non_transition_alpha = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int save_scale_type = 2131558414;
			
			// aapt resource value: 0x7f0d0038
			public const int screen = 2131558456;
			
			// aapt resource value: 0x7f0d0051
			public const int scroll = 2131558481;
			
			// aapt resource value: 0x7f0d0081
			public const int scrollIndicatorDown = 2131558529;
			
			// aapt resource value: 0x7f0d007d
			public const int scrollIndicatorUp = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int scrollView = 2131558526;
			
			// aapt resource value: 0x7f0d0064
			public const int scrollable = 2131558500;
			
			// aapt resource value: 0x7f0d0098
			public const int search_badge = 2131558552;
			
			// aapt resource value: 0x7f0d0097
			public const int search_bar = 2131558551;
	
			// aapt resource value: 0x7f0d0099
			public const int search_button = 2131558553;
			
			// aapt resource value: 0x7f0d009e
			public const int search_close_btn = 2131558558;
			
			// aapt resource value: 0x7f0d009a
			public const int search_edit_frame = 2131558554;
			
			// aapt resource value: 0x7f0d00a0
			public const int search_go_btn = 2131558560;
			
			// aapt resource value: 0x7f0d009b
			public const int search_mag_icon = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int search_plate = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int search_src_text = 2131558557;
			
			// aapt resource value: 0x7f0d00a1
			public const int search_voice_btn = 2131558561;
			
			// aapt resource value: 0x7f0d01b8
			public const int sectionNavIcon = 2131558840;
			
			// aapt resource value: 0x7f0d01b6
			public const int sectionNavImgThumbnail = 2131558838;
			
			// aapt resource value: 0x7f0d01b7
			public const int sectionNavTitle = 2131558839;
			
			// aapt resource value: 0x7f0d01b9
			public const int sectionTileCellImage = 2131558841;
			
			// aapt resource value: 0x7f0d01ba
			public const int sectionTileCellTitle = 2131558842;
			
			// aapt resource value: 0x7f0d01bb
			public const int sectionTileGridView = 2131558843;
			
			// aapt resource value: 0x7f0d027c
			public const int sectionTileImage = 2131559036;
			
			// aapt resource value: 0x7f0d027d
			public const int sectionTileTitle = 2131559037;
			
			// aapt resource value: 0x7f0d00c5
			public const int selectDateText = 2131558597;
			
			// aapt resource value: 0x7f0d027e
			public const int select_date_text = 2131559038;
			
			// aapt resource value: 0x7f0d00a2
			public const int select_dialog_listview = 2131558562;
			
			// aapt resource value: 0x7f0d0056
			public const int selected = 2131558486;
			
			// aapt resource value: 0x7f0d01d7
			public const int settingsImg = 2131558871;
			
			// aapt resource value: 0x7f0d008a
			public const int shortcut = 2131558538;
			
			// aapt resource value: 0x7f0d0032
			public const int showCustom = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int showHome = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int showTitle = 2131558452;
			
			// aapt resource value: 0x7f0d01cb
			public const int simpleLogFragmentButton = 2131558859;
			
			// aapt resource value: 0x7f0d01ca
			public const int simpleLogFragmentFrameLayout = 2131558858;
			
			// aapt resource value: 0x7f0d01cd
			public const int sliding_tabs = 2131558861;
			
			// aapt resource value: 0x7f0d00d1
			public const int smallLabel = 2131558609;
			
			// aapt resource value: 0x7f0d0016
			public const int snackbar_action = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int snackbar_text = 2131558423;
			
			// aapt resource value: 0x7f0d0052
			public const int snap = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int snapMargins = 2131558483;
			
			// aapt resource value: 0x7f0d007a
			public const int spacer = 2131558522;
			
			// aapt resource value: 0x7f0d0008
			public const int split_action_bar = 2131558408;
			
			// aapt resource value: 0x7f0d0039
			public const int src_atop = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int src_in = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int src_over = 2131558459;
			
			// aapt resource value: 0x7f0d010f
			public const int stageViewPager = 2131558671;
			
			// aapt resource value: 0x7f0d0028
			public const int standard = 2131558440;
			
			// aapt resource value: 0x7f0d005d
			public const int start = 2131558493;
			
			// aapt resource value: 0x7f0d00cb
			public const int startTimerBtn = 2131558603;
			
			// aapt resource value: 0x7f0d015b
			public const int status_bar_latest_event_content = 2131558747;
			
			// aapt resource value: 0x7f0d0062
			public const int stretch = 2131558498;
			
			// aapt resource value: 0x7f0d008b
			public const int submenuarrow = 2131558539;
			
			// aapt resource value: 0x7f0d009f
			public const int submit_area = 2131558559;
			
			// aapt resource value: 0x7f0d002f
			public const int tabMode = 2131558447;
			
			// aapt resource value: 0x7f0d027f
			public const int tableLayout = 2131559039;
			
			// aapt resource value: 0x7f0d001e
			public const int tag_transition_group = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int tag_unhandled_key_event_manager = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int tag_unhandled_key_listeners = 2131558432;
			
			// aapt resource value: 0x7f0d01fd
			public const int takePhoto = 2131558909;
			
			// aapt resource value: 0x7f0d01c0
			public const int termsOfUse = 2131558848;
			
			// aapt resource value: 0x7f0d01c1
			public const int termsOfUseImg = 2131558849;
			
			// aapt resource value: 0x7f0d0280
			public const int termsofuselayout = 2131559040;
			
			// aapt resource value: 0x7f0d0281
			public const int testsLabel = 2131559041;
			
			// aapt resource value: 0x7f0d0282
			public const int testsValue = 2131559042;
			
			// aapt resource value: 0x7f0d0021
			public const int text = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int text2 = 2131558434;
			
			// aapt resource value: 0x7f0d01d4
			public const int textContent = 2131558868;
			
			// aapt resource value: 0x7f0d01d0
			public const int textDialogCancel = 2131558864;
			
			// aapt resource value: 0x7f0d01d1
			public const int textDialogConfirm = 2131558865;
			
			// aapt resource value: 0x7f0d01d3
			public const int textInputText = 2131558867;
			
			// aapt resource value: 0x7f0d01d2
			public const int textInputTitle = 2131558866;
			
			// aapt resource value: 0x7f0d0080
			public const int textSpacerNoButtons = 2131558528;
			
			// aapt resource value: 0x7f0d007f
			public const int textSpacerNoTitle = 2131558527;
			
			// aapt resource value: 0x7f0d0061
			public const int textStart = 2131558497;
			
			// aapt resource value: 0x7f0d00dc
			public const int text_input_password_toggle = 2131558620;
			
			// aapt resource value: 0x7f0d0018
			public const int textinput_counter = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int textinput_error = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int textinput_helper_text = 2131558426;
			
			// aapt resource value: 0x7f0d0283
			public const int thingAmount_txt = 2131559043;
			
			// aapt resource value: 0x7f0d0181
			public const int threeBabyBtn = 2131558785;
			
			// aapt resource value: 0x7f0d0161
			public const int time = 2131558753;
			
			// aapt resource value: 0x7f0d0284
			public const int timer = 2131559044;
			
			// aapt resource value: 0x7f0d0285
			public const int timerBtn = 2131559045;
			
			// aapt resource value: 0x7f0d00ca
			public const int timerTxt = 2131558602;
			
			// aapt resource value: 0x7f0d0286
			public const int timer_btn = 2131559046;
			
			// aapt resource value: 0x7f0d0287
			public const int timer_pause_btn = 2131559047;
			
			// aapt resource value: 0x7f0d0288
			public const int timer_txt = 2131559048;
			
			// aapt resource value: 0x7f0d0023
			public const int title = 2131558435;
			
			// aapt resource value: 0x7f0d0087
			public const int titleDividerNoCustom = 2131558535;
			
			// aapt resource value: 0x7f0d0085
			public const int title_template = 2131558533;
			
			// aapt resource value: 0x7f0d0289
			public const int title_text = 2131559049;
			
			// aapt resource value: 0x7f0d00c9
			public const int toolHelp = 2131558601;
			
			// aapt resource value: 0x7f0d028a
			public const int toolIcon = 2131559050;
			
			// aapt resource value: 0x7f0d028b
			public const int tool_help = 2131559051;
			
			// aapt resource value: 0x7f0d00a4
			public const int toolbar = 2131558564;
			
			// aapt resource value: 0x7f0d01d6
			public const int toolbar_title = 2131558870;
			
			// aapt resource value: 0x7f0d01fb
			public const int tools = 2131558907;
			
			// aapt resource value: 0x7f0d01d9
			public const int toolsViewpager = 2131558873;
			
			// aapt resource value: 0x7f0d004d
			public const int top = 2131558477;
			
			// aapt resource value: 0x7f0d0084
			public const int topPanel = 2131558532;
			
			// aapt resource value: 0x7f0d01d8
			public const int topTabBarButtonContainer = 2131558872;
			
			// aapt resource value: 0x7f0d028c
			public const int totalAmount_txt = 2131559052;
			
			// aapt resource value: 0x7f0d00de
			public const int totalTxt = 2131558622;
			
			// aapt resource value: 0x7f0d00d5
			public const int touch_outside = 2131558613;
			
			// aapt resource value: 0x7f0d000f
			public const int transition_current_scene = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int transition_layout_save = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int transition_position = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int transition_scene_layoutid_cache = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int transition_transform = 2131558419;
			
			// aapt resource value: 0x7f0d01ef
			public const int trimesterLine = 2131558895;
			
			// aapt resource value: 0x7f0d028d
			public const int tv_Help = 2131559053;
			
			// aapt resource value: 0x7f0d028e
			public const int tv_about_cysarex = 2131559054;
			
			// aapt resource value: 0x7f0d028f
			public const int tv_toolbar_title = 2131559055;
			
			// aapt resource value: 0x7f0d0180
			public const int twoBabyBtn = 2131558784;
			
			// aapt resource value: 0x7f0d01b3
			public const int txtAnswer = 2131558835;
			
			// aapt resource value: 0x7f0d0290
			public const int txtBirthDate = 2131559056;
			
			// aapt resource value: 0x7f0d019f
			public const int txtBloodPressure = 2131558815;
			
			// aapt resource value: 0x7f0d017a
			public const int txtCaption = 2131558778;
			
			// aapt resource value: 0x7f0d017b
			public const int txtDate = 2131558779;
			
			// aapt resource value: 0x7f0d019c
			public const int txtDueDate = 2131558812;
			
			// aapt resource value: 0x7f0d01a3
			public const int txtLabResults = 2131558819;
			
			// aapt resource value: 0x7f0d019a
			public const int txtMyWeight = 2131558810;
			
			// aapt resource value: 0x7f0d01a9
			public const int txtTests = 2131558825;
			
			// aapt resource value: 0x7f0d0291
			public const int txtTitle = 2131559057;
			
			// aapt resource value: 0x7f0d01a7
			public const int txtUltrasound = 2131558823;
			
			// aapt resource value: 0x7f0d01a1
			public const int txtVisitors = 2131558817;
			
			// aapt resource value: 0x7f0d0198
			public const int txtWeeksPregnant = 2131558808;
			
			// aapt resource value: 0x7f0d01a5
			public const int txtWeightProgress = 2131558821;
			
			// aapt resource value: 0x7f0d0292
			public const int ultrasoundLabel = 2131559058;
			
			// aapt resource value: 0x7f0d0293
			public const int ultrasoundValue = 2131559059;
			
			// aapt resource value: 0x7f0d003c
			public const int uniform = 2131558460;
			
			// aapt resource value: 0x7f0d0057
			public const int unlabeled = 2131558487;
			
			// aapt resource value: 0x7f0d0009
			public const int up = 2131558409;
			
			// aapt resource value: 0x7f0d0294
			public const int upcoming_classes_listitem_arrowchar = 2131559060;
			
			// aapt resource value: 0x7f0d0295
			public const int upcoming_classes_listitem_title = 2131559061;
			
			// aapt resource value: 0x7f0d0296
			public const int upcoming_classes_listview = 2131559062;

			// aapt resource value: 0x7f0d0035
			public const int useLogo = 2131558453;
			
			// aapt resource value: 0x7f0d0297
			public const int vPager = 2131559063;
			
			// aapt resource value: 0x7f0d01e7
			public const int viewPager = 2131558887;
			
			// aapt resource value: 0x7f0d001b
			public const int view_offset_helper = 2131558427;
			
			// aapt resource value: 0x7f0d0298
			public const int viewpager = 2131559064;
			
			// aapt resource value: 0x7f0d01f5
			public const int visible = 2131558901;
			
			// aapt resource value: 0x7f0d0299
			public const int visitorsLabel = 2131559065;
			
			// aapt resource value: 0x7f0d029a
			public const int visitorsValue = 2131559066;
			
			// aapt resource value: 0x7f0d0149
			public const int volume_item_container = 2131558729;
			
			// aapt resource value: 0x7f0d01f7
			public const int weekByWeek = 2131558903;
			
			// aapt resource value: 0x7f0d01e4
			public const int weekByWeekBntNext = 2131558884;
			
			// aapt resource value: 0x7f0d01e0
			public const int weekByWeekBntPrevious = 2131558880;
			
			// aapt resource value: 0x7f0d01f0
			public const int weekByWeekContentsContainer = 2131558896;
			
			// aapt resource value: 0x7f0d01e8
			public const int weekByWeekDotIndicator = 2131558888;
			
			// aapt resource value: 0x7f0d01df
			public const int weekByWeekHeader = 2131558879;
			
			// aapt resource value: 0x7f0d01dd
			public const int weekByWeekLayout = 2131558877;
			
			// aapt resource value: 0x7f0d01ec
			public const int weekByWeekSubHeader = 2131558892;
			
			// aapt resource value: 0x7f0d01e3
			public const int weekByWeekSubtitle = 2131558883;
			
			// aapt resource value: 0x7f0d01e2
			public const int weekByWeekTitle = 2131558882;
			
			// aapt resource value: 0x7f0d029b
			public const int weeklyUpdates = 2131559067;
			
			// aapt resource value: 0x7f0d029c
			public const int weeksPregnantLabel = 2131559068;
			
			// aapt resource value: 0x7f0d029d
			public const int weeksPregnantValue = 2131559069;
			
			// aapt resource value: 0x7f0d01f3
			public const int weightChangeTxt = 2131558899;
			
			// aapt resource value: 0x7f0d029e
			public const int weightProgressLabel = 2131559070;
			
			// aapt resource value: 0x7f0d029f
			public const int weightProgressValue = 2131559071;
			
			// aapt resource value: 0x7f0d01f1
			public const int weightTxt = 2131558897;
			
			// aapt resource value: 0x7f0d02a0
			public const int weight_tracker_add_log_btn = 2131559072;
			
			// aapt resource value: 0x7f0d02a1
			public const int weight_tracker_currentweight_txt = 2131559073;
			
			// aapt resource value: 0x7f0d02a2
			public const int weight_tracker_prepregnancy_txt = 2131559074;
			
			// aapt resource value: 0x7f0d02a3
			public const int weight_tracker_weightchange_txt = 2131559075;
			
			// aapt resource value: 0x7f0d00e0
			public const int wetBtn = 2131558624;
			
			// aapt resource value: 0x7f0d02a4
			public const int wet_btn = 2131559076;
			
			// aapt resource value: 0x7f0d0029
			public const int wide = 2131558441;
			
			// aapt resource value: 0x7f0d004b
			public const int withText = 2131558475;
			
			// aapt resource value: 0x7f0d003d
			public const int wrap_content = 2131558461;
			
			// aapt resource value: 0x7f0d02a5
			public const int yesButton = 2131559077;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f090005
			public const int abc_config_activityDefaultDur = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int abc_config_activityShortDur = 2131296262;
			
			// aapt resource value: 0x7f09000a
			public const int app_bar_elevation_anim_duration = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int bottom_sheet_slide_duration = 2131296267;
			
			// aapt resource value: 0x7f090007
			public const int cancel_button_image_alpha = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int config_tooltipAnimTime = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int design_snackbar_text_max_lines = 2131296265;
			
			// aapt resource value: 0x7f09000c
			public const int design_tab_indicator_anim_duration_ms = 2131296268;
			
			// aapt resource value: 0x7f090000
			public const int google_play_services_version = 2131296256;
			
			// aapt resource value: 0x7f09000d
			public const int hide_password_duration = 2131296269;
			
			// aapt resource value: 0x7f090001
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int mr_update_routes_delay_ms = 2131296260;
			
			// aapt resource value: 0x7f09000e
			public const int mtrl_btn_anim_delay_ms = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int mtrl_btn_anim_duration_ms = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int mtrl_chip_anim_duration = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int show_password_duration = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int status_bar_notification_info_maxnum = 2131296275;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f070000
			public const int mr_fast_out_slow_in = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int mr_linear_out_slow_in = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int mtrl_fast_out_linear_in = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int mtrl_fast_out_slow_in = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int mtrl_linear = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int mtrl_linear_out_slow_in = 2131165189;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f040000
			public const int AfterBabyPhoto = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int AlertDialogFragment = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int AppSettings = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int ContentMap = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int ContentSectionNav = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int ContentsFragment = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int DialogFragment = 2130968582;
			
			// aapt resource value: 0x7f04003a
			public const int EmptyStateFragment = 2130968634;
			
			// aapt resource value: 0x7f040007
			public const int ExportContentsFragment = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int InputDate = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int InputRadio = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int InputText = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int PhotoAlbumEmptyFrag = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int PhotoAlbumViewFragment = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int PhotoDetailsFragment = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int PrenatalVisitsFragLayout = 2130968590;
			
			// aapt resource value: 0x7f040033
			public const int QuestionAndAnswerView = 2130968627;
			
			// aapt resource value: 0x7f04000f
			public const int SectionTileItem = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int TermsOfUseActivity = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int TintedShadow = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int TopTabBarFragment = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int UploadDialogFragment = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int about_cysarex_activity = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int activity_about_baby = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int activity_about_you = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int activity_calculate_due_date = 2130968599;
			
			// aapt resource value: 0x7f040034
			public const int activity_main = 2130968628;
			
			// aapt resource value: 0x7f040018
			public const int activity_onboarding = 2130968600;
			
			// aapt resource value: 0x7f040035
			public const int activity_pregnancy_and_baby = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int activity_settings = 2130968630;
			
			// aapt resource value: 0x7f040019
			public const int alert_feeding_log_add = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int doctors_note_fragment = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int fragment_contraction_timer = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int fragment_diaper_log = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int fragment_html_view = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int fragment_itemdetails = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int fragment_kickcounter = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int fragment_labor_stage = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int fragment_labor_stage_pager = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int fragment_log = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int fragment_log_container = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int fragment_photo_edit = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int fragment_section_tile_menu = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int fragment_sectiondetail_weekbyweek = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int fragment_simplelogcrud = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int fragment_tool_feeding = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int labor_positions_fragment = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int labor_positions_pager = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int pump_tracker = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int splash_activity = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int take_photo_dialog = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int upcoming_classes = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int upcoming_classes_listitem = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int view_modal = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int weight_tracker = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int zoom_image_dialog = 2130968626;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f100000
			public const int bottom_navigation_menu = 2131755008;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0e0000
			public const int ContractionLogTitle = 2131623936;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
