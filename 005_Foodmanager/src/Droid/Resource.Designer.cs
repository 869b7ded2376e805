#pragma warning disable 1591

namespace Foodmanager.Droid {
    public partial class Resource {
        
        public partial class Mipmap {
            
            static Mipmap() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Mipmap() {
            }
        }
        
        public class Raw {
            
            // aapt resource value: 0x7f0d0000
            public const int beep = 2131558400;
            
            // aapt resource value: 0x7f0d0001
            public const int consumer_onesignal_keep = 2131558401;
            
            // aapt resource value: 0x7f0d0002
            public const int error = 2131558402;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public class String {
            
            // aapt resource value: 0x7f0e0000
            public const int abc_action_bar_home_description = 2131623936;
            
            // aapt resource value: 0x7f0e0001
            public const int abc_action_bar_up_description = 2131623937;
            
            // aapt resource value: 0x7f0e0002
            public const int abc_action_menu_overflow_description = 2131623938;
            
            // aapt resource value: 0x7f0e0003
            public const int abc_action_mode_done = 2131623939;
            
            // aapt resource value: 0x7f0e0005
            public const int abc_activitychooserview_choose_application = 2131623941;
            
            // aapt resource value: 0x7f0e0004
            public const int abc_activity_chooser_view_see_all = 2131623940;
            
            // aapt resource value: 0x7f0e0006
            public const int abc_capital_off = 2131623942;
            
            // aapt resource value: 0x7f0e0007
            public const int abc_capital_on = 2131623943;
            
            // aapt resource value: 0x7f0e0008
            public const int abc_menu_alt_shortcut_label = 2131623944;
            
            // aapt resource value: 0x7f0e0009
            public const int abc_menu_ctrl_shortcut_label = 2131623945;
            
            // aapt resource value: 0x7f0e000a
            public const int abc_menu_delete_shortcut_label = 2131623946;
            
            // aapt resource value: 0x7f0e000b
            public const int abc_menu_enter_shortcut_label = 2131623947;
            
            // aapt resource value: 0x7f0e000c
            public const int abc_menu_function_shortcut_label = 2131623948;
            
            // aapt resource value: 0x7f0e000d
            public const int abc_menu_meta_shortcut_label = 2131623949;
            
            // aapt resource value: 0x7f0e000e
            public const int abc_menu_shift_shortcut_label = 2131623950;
            
            // aapt resource value: 0x7f0e000f
            public const int abc_menu_space_shortcut_label = 2131623951;
            
            // aapt resource value: 0x7f0e0010
            public const int abc_menu_sym_shortcut_label = 2131623952;
            
            // aapt resource value: 0x7f0e0011
            public const int abc_prepend_shortcut_label = 2131623953;
            
            // aapt resource value: 0x7f0e0013
            public const int abc_searchview_description_clear = 2131623955;
            
            // aapt resource value: 0x7f0e0014
            public const int abc_searchview_description_query = 2131623956;
            
            // aapt resource value: 0x7f0e0015
            public const int abc_searchview_description_search = 2131623957;
            
            // aapt resource value: 0x7f0e0016
            public const int abc_searchview_description_submit = 2131623958;
            
            // aapt resource value: 0x7f0e0017
            public const int abc_searchview_description_voice = 2131623959;
            
            // aapt resource value: 0x7f0e0012
            public const int abc_search_hint = 2131623954;
            
            // aapt resource value: 0x7f0e0018
            public const int abc_shareactionprovider_share_with = 2131623960;
            
            // aapt resource value: 0x7f0e0019
            public const int abc_shareactionprovider_share_with_application = 2131623961;
            
            // aapt resource value: 0x7f0e001a
            public const int abc_toolbar_collapse_description = 2131623962;
            
            // aapt resource value: 0x7f0e001b
            public const int appbar_scrolling_view_behavior = 2131623963;
            
            // aapt resource value: 0x7f0e001c
            public const int bottom_sheet_behavior = 2131623964;
            
            // aapt resource value: 0x7f0e001d
            public const int character_counter_content_description = 2131623965;
            
            // aapt resource value: 0x7f0e001e
            public const int character_counter_pattern = 2131623966;
            
            // aapt resource value: 0x7f0e001f
            public const int common_google_play_services_enable_button = 2131623967;
            
            // aapt resource value: 0x7f0e0020
            public const int common_google_play_services_enable_text = 2131623968;
            
            // aapt resource value: 0x7f0e0021
            public const int common_google_play_services_enable_title = 2131623969;
            
            // aapt resource value: 0x7f0e0022
            public const int common_google_play_services_install_button = 2131623970;
            
            // aapt resource value: 0x7f0e0023
            public const int common_google_play_services_install_text = 2131623971;
            
            // aapt resource value: 0x7f0e0024
            public const int common_google_play_services_install_title = 2131623972;
            
            // aapt resource value: 0x7f0e0025
            public const int common_google_play_services_notification_channel_name = 2131623973;
            
            // aapt resource value: 0x7f0e0026
            public const int common_google_play_services_notification_ticker = 2131623974;
            
            // aapt resource value: 0x7f0e0027
            public const int common_google_play_services_unknown_issue = 2131623975;
            
            // aapt resource value: 0x7f0e0028
            public const int common_google_play_services_unsupported_text = 2131623976;
            
            // aapt resource value: 0x7f0e0029
            public const int common_google_play_services_update_button = 2131623977;
            
            // aapt resource value: 0x7f0e002a
            public const int common_google_play_services_update_text = 2131623978;
            
            // aapt resource value: 0x7f0e002b
            public const int common_google_play_services_update_title = 2131623979;
            
            // aapt resource value: 0x7f0e002c
            public const int common_google_play_services_updating_text = 2131623980;
            
            // aapt resource value: 0x7f0e002d
            public const int common_google_play_services_wear_update_text = 2131623981;
            
            // aapt resource value: 0x7f0e002e
            public const int common_open_on_phone = 2131623982;
            
            // aapt resource value: 0x7f0e002f
            public const int common_signin_button_text = 2131623983;
            
            // aapt resource value: 0x7f0e0030
            public const int common_signin_button_text_long = 2131623984;
            
            // aapt resource value: 0x7f0e0031
            public const int default_web_client_id = 2131623985;
            
            // aapt resource value: 0x7f0e0032
            public const int fab_transformation_scrim_behavior = 2131623986;
            
            // aapt resource value: 0x7f0e0033
            public const int fab_transformation_sheet_behavior = 2131623987;
            
            // aapt resource value: 0x7f0e0034
            public const int fcm_fallback_notification_channel_label = 2131623988;
            
            // aapt resource value: 0x7f0e0035
            public const int firebase_database_url = 2131623989;
            
            // aapt resource value: 0x7f0e0036
            public const int gcm_defaultSenderId = 2131623990;
            
            // aapt resource value: 0x7f0e0037
            public const int google_api_key = 2131623991;
            
            // aapt resource value: 0x7f0e0038
            public const int google_app_id = 2131623992;
            
            // aapt resource value: 0x7f0e0039
            public const int google_crash_reporting_api_key = 2131623993;
            
            // aapt resource value: 0x7f0e003a
            public const int google_storage_bucket = 2131623994;
            
            // aapt resource value: 0x7f0e003b
            public const int hide_bottom_view_on_scroll_behavior = 2131623995;
            
            // aapt resource value: 0x7f0e003c
            public const int library_name = 2131623996;
            
            // aapt resource value: 0x7f0e003d
            public const int location_not_available_message = 2131623997;
            
            // aapt resource value: 0x7f0e003e
            public const int location_not_available_open_settings_message = 2131623998;
            
            // aapt resource value: 0x7f0e003f
            public const int location_not_available_open_settings_option = 2131623999;
            
            // aapt resource value: 0x7f0e0040
            public const int location_not_available_title = 2131624000;
            
            // aapt resource value: 0x7f0e0041
            public const int mtrl_chip_close_icon_content_description = 2131624001;
            
            // aapt resource value: 0x7f0e0042
            public const int password_toggle_content_description = 2131624002;
            
            // aapt resource value: 0x7f0e0043
            public const int path_password_eye = 2131624003;
            
            // aapt resource value: 0x7f0e0044
            public const int path_password_eye_mask_strike_through = 2131624004;
            
            // aapt resource value: 0x7f0e0045
            public const int path_password_eye_mask_visible = 2131624005;
            
            // aapt resource value: 0x7f0e0046
            public const int path_password_strike_through = 2131624006;
            
            // aapt resource value: 0x7f0e0047
            public const int project_id = 2131624007;
            
            // aapt resource value: 0x7f0e0048
            public const int search_menu_title = 2131624008;
            
            // aapt resource value: 0x7f0e0049
            public const int status_bar_notification_info_overflow = 2131624009;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
