#pragma warning disable 1591

namespace renbeRen.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("renbeRen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap AboveChecked {
            get {
                object obj = ResourceManager.GetObject("AboveChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AboveUnchecked {
            get {
                object obj = ResourceManager.GetObject("AboveUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BelowChecked {
            get {
                object obj = ResourceManager.GetObject("BelowChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BelowUnchecked {
            get {
                object obj = ResourceManager.GetObject("BelowUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_confirm_back {
            get {
                object obj = ResourceManager.GetObject("button_confirm_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Caption {
            get {
                object obj = ResourceManager.GetObject("Caption", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Chinese {
            get {
                object obj = ResourceManager.GetObject("Chinese", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChineseLang {
            get {
                object obj = ResourceManager.GetObject("ChineseLang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap close_normal {
            get {
                object obj = ResourceManager.GetObject("close_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap close_pressed {
            get {
                object obj = ResourceManager.GetObject("close_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Connect {
            get {
                object obj = ResourceManager.GetObject("Connect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ConnectDisabled {
            get {
                object obj = ResourceManager.GetObject("ConnectDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ConnectEn {
            get {
                object obj = ResourceManager.GetObject("ConnectEn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DEQLabel1 {
            get {
                object obj = ResourceManager.GetObject("DEQLabel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DEQLabel2 {
            get {
                object obj = ResourceManager.GetObject("DEQLabel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DEQLabel3 {
            get {
                object obj = ResourceManager.GetObject("DEQLabel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Disconnect {
            get {
                object obj = ResourceManager.GetObject("Disconnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DisconnectEn {
            get {
                object obj = ResourceManager.GetObject("DisconnectEn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DownBtnBack {
            get {
                object obj = ResourceManager.GetObject("DownBtnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] English {
            get {
                object obj = ResourceManager.GetObject("English", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EnglishLang {
            get {
                object obj = ResourceManager.GetObject("EnglishLang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_btn_disabled_back {
            get {
                object obj = ResourceManager.GetObject("eq_btn_disabled_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_btn_normal_back {
            get {
                object obj = ResourceManager.GetObject("eq_btn_normal_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_btn_pressed_back {
            get {
                object obj = ResourceManager.GetObject("eq_btn_pressed_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_ch_back {
            get {
                object obj = ResourceManager.GetObject("eq_ch_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_ch_left_back {
            get {
                object obj = ResourceManager.GetObject("eq_ch_left_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_ch_left_right_back {
            get {
                object obj = ResourceManager.GetObject("eq_ch_left_right_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eq_ch_right_back {
            get {
                object obj = ResourceManager.GetObject("eq_ch_right_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQAutoChecked {
            get {
                object obj = ResourceManager.GetObject("EQAutoChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQAutoUnchecked {
            get {
                object obj = ResourceManager.GetObject("EQAutoUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQDiscoChecked {
            get {
                object obj = ResourceManager.GetObject("EQDiscoChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQDiscoDisabled {
            get {
                object obj = ResourceManager.GetObject("EQDiscoDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQDiscoUnchecked {
            get {
                object obj = ResourceManager.GetObject("EQDiscoUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQManualChecked {
            get {
                object obj = ResourceManager.GetObject("EQManualChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQManualUnchecked {
            get {
                object obj = ResourceManager.GetObject("EQManualUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQPassChecked {
            get {
                object obj = ResourceManager.GetObject("EQPassChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQPassDisabled {
            get {
                object obj = ResourceManager.GetObject("EQPassDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQPassUnchecked {
            get {
                object obj = ResourceManager.GetObject("EQPassUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQSingChecked {
            get {
                object obj = ResourceManager.GetObject("EQSingChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQSingDisabled {
            get {
                object obj = ResourceManager.GetObject("EQSingDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EQSingUnchecked {
            get {
                object obj = ResourceManager.GetObject("EQSingUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fft_open {
            get {
                object obj = ResourceManager.GetObject("fft_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fft_set {
            get {
                object obj = ResourceManager.GetObject("fft_set", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GainSliderBackground {
            get {
                object obj = ResourceManager.GetObject("GainSliderBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GainSliderThumb {
            get {
                object obj = ResourceManager.GetObject("GainSliderThumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GainSliderThumbHot {
            get {
                object obj = ResourceManager.GetObject("GainSliderThumbHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gray_back {
            get {
                object obj = ResourceManager.GetObject("gray_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap green_back {
            get {
                object obj = ResourceManager.GetObject("green_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_a_checked {
            get {
                object obj = ResourceManager.GetObject("group_a_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_a_unchecked {
            get {
                object obj = ResourceManager.GetObject("group_a_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_b_checked {
            get {
                object obj = ResourceManager.GetObject("group_b_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_b_unchecked {
            get {
                object obj = ResourceManager.GetObject("group_b_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_c_checked {
            get {
                object obj = ResourceManager.GetObject("group_c_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_c_unchecked {
            get {
                object obj = ResourceManager.GetObject("group_c_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_d_checked {
            get {
                object obj = ResourceManager.GetObject("group_d_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_d_unchecked {
            get {
                object obj = ResourceManager.GetObject("group_d_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_e_checked {
            get {
                object obj = ResourceManager.GetObject("group_e_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap group_e_unchecked {
            get {
                object obj = ResourceManager.GetObject("group_e_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HighShelfChecked {
            get {
                object obj = ResourceManager.GetObject("HighShelfChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HighShelfUnchecked {
            get {
                object obj = ResourceManager.GetObject("HighShelfUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HSliderBackground {
            get {
                object obj = ResourceManager.GetObject("HSliderBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HSliderBackgroundDisabled {
            get {
                object obj = ResourceManager.GetObject("HSliderBackgroundDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HSliderThumbBtn {
            get {
                object obj = ResourceManager.GetObject("HSliderThumbBtn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HSliderThumbBtnDisabled {
            get {
                object obj = ResourceManager.GetObject("HSliderThumbBtnDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HSliderThumbBtnHot {
            get {
                object obj = ResourceManager.GetObject("HSliderThumbBtnHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Instruction_cn {
            get {
                object obj = ResourceManager.GetObject("Instruction_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Instruction_en {
            get {
                object obj = ResourceManager.GetObject("Instruction_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap label_active_back {
            get {
                object obj = ResourceManager.GetObject("label_active_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap label_normal_back {
            get {
                object obj = ResourceManager.GetObject("label_normal_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftBtnBack {
            get {
                object obj = ResourceManager.GetObject("LeftBtnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LeftRightBoxBack {
            get {
                object obj = ResourceManager.GetObject("LeftRightBoxBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LowShelfChecked {
            get {
                object obj = ResourceManager.GetObject("LowShelfChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LowShelfUnchecked {
            get {
                object obj = ResourceManager.GetObject("LowShelfUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M1_normal {
            get {
                object obj = ResourceManager.GetObject("M1_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M1_pressed {
            get {
                object obj = ResourceManager.GetObject("M1_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap max_normal {
            get {
                object obj = ResourceManager.GetObject("max_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap max_pressed {
            get {
                object obj = ResourceManager.GetObject("max_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap min_normal {
            get {
                object obj = ResourceManager.GetObject("min_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap min_pressed {
            get {
                object obj = ResourceManager.GetObject("min_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mode_call_back {
            get {
                object obj = ResourceManager.GetObject("mode_call_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mode_save_back {
            get {
                object obj = ResourceManager.GetObject("mode_save_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mute_checked {
            get {
                object obj = ResourceManager.GetObject("mute_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mute_unchecked {
            get {
                object obj = ResourceManager.GetObject("mute_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Negative {
            get {
                object obj = ResourceManager.GetObject("Negative", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nosignal_checked {
            get {
                object obj = ResourceManager.GetObject("nosignal_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nosignal_unchecked {
            get {
                object obj = ResourceManager.GetObject("nosignal_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap off {
            get {
                object obj = ResourceManager.GetObject("off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap off_disabled {
            get {
                object obj = ResourceManager.GetObject("off_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OffChecked {
            get {
                object obj = ResourceManager.GetObject("OffChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OffUnchecked {
            get {
                object obj = ResourceManager.GetObject("OffUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap on {
            get {
                object obj = ResourceManager.GetObject("on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause_checked {
            get {
                object obj = ResourceManager.GetObject("pause_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause_disabled {
            get {
                object obj = ResourceManager.GetObject("pause_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause_normal {
            get {
                object obj = ResourceManager.GetObject("pause_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PeakChecked {
            get {
                object obj = ResourceManager.GetObject("PeakChecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PeakUnchecked {
            get {
                object obj = ResourceManager.GetObject("PeakUnchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] pink_sweep_16k {
            get {
                object obj = ResourceManager.GetObject("pink_sweep_16k", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] pink_sweep_32k {
            get {
                object obj = ResourceManager.GetObject("pink_sweep_32k", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] pink_sweep_8k {
            get {
                object obj = ResourceManager.GetObject("pink_sweep_8k", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Positive {
            get {
                object obj = ResourceManager.GetObject("Positive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap power_off {
            get {
                object obj = ResourceManager.GetObject("power_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap power_on {
            get {
                object obj = ResourceManager.GetObject("power_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rdo_back_checked {
            get {
                object obj = ResourceManager.GetObject("rdo_back_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rdo_back_disabled {
            get {
                object obj = ResourceManager.GetObject("rdo_back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rdo_back_normal {
            get {
                object obj = ResourceManager.GetObject("rdo_back_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rdo_checked {
            get {
                object obj = ResourceManager.GetObject("rdo_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rdo_normal {
            get {
                object obj = ResourceManager.GetObject("rdo_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ref_trace_disabled {
            get {
                object obj = ResourceManager.GetObject("ref_trace_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ref_trace_off {
            get {
                object obj = ResourceManager.GetObject("ref_trace_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ref_trace_on {
            get {
                object obj = ResourceManager.GetObject("ref_trace_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh_disabled {
            get {
                object obj = ResourceManager.GetObject("refresh_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RightBtnBack {
            get {
                object obj = ResourceManager.GetObject("RightBtnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon rta_logo {
            get {
                object obj = ResourceManager.GetObject("rta_logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectedBackground {
            get {
                object obj = ResourceManager.GetObject("SelectedBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive14V_back {
            get {
                object obj = ResourceManager.GetObject("sensitive14V_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive14V_pressed_back {
            get {
                object obj = ResourceManager.GetObject("sensitive14V_pressed_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive1V_back {
            get {
                object obj = ResourceManager.GetObject("sensitive1V_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive1V_pressed_back {
            get {
                object obj = ResourceManager.GetObject("sensitive1V_pressed_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive775V_back {
            get {
                object obj = ResourceManager.GetObject("sensitive775V_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sensitive775V_pressed_back {
            get {
                object obj = ResourceManager.GetObject("sensitive775V_pressed_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap signal_checked {
            get {
                object obj = ResourceManager.GetObject("signal_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap signal_unchecked {
            get {
                object obj = ResourceManager.GetObject("signal_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap UpBtnBack {
            get {
                object obj = ResourceManager.GetObject("UpBtnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap UpDownBoxBack {
            get {
                object obj = ResourceManager.GetObject("UpDownBoxBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VolumeSliderBack {
            get {
                object obj = ResourceManager.GetObject("VolumeSliderBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VolumeSliderThumbBtn {
            get {
                object obj = ResourceManager.GetObject("VolumeSliderThumbBtn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VolumeSliderThumbBtnHot {
            get {
                object obj = ResourceManager.GetObject("VolumeSliderThumbBtnHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
