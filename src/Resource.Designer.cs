#pragma warning disable 1591

namespace Objawienia {
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int background = 2130837504;
			public const int fatima = 2130837505;
			public const int flaga_francja = 2130837506;
			public const int flaga_portugalia = 2130837507;
			public const int lourdes = 2130837508;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			public const int imageview_reminder = 2130903040;
			public const int imageview_reminder_flag = 2130903041;
			public const int ll_settings = 2130903042;
			public const int rl_Reminder = 2130903043;
			public const int switch_settings_1 = 2130903044;
			public const int textview_reminder = 2130903045;
			public const int textview_reminder_head = 2130903046;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			public const int layout_reminder = 2130968576;
			public const int layout_settings = 2130968577;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
