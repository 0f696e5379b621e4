// Strongly typed access to Properties/Resources.resx.
namespace CallAndPlayForSkype.Properties {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("CallAndPlayForSkype.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap calendar {
            get { return (Bitmap)ResourceManager.GetObject("calendar", resourceCulture); }
        }

        internal static Bitmap gear {
            get { return (Bitmap)ResourceManager.GetObject("gear", resourceCulture); }
        }

        internal static Bitmap home {
            get { return (Bitmap)ResourceManager.GetObject("home", resourceCulture); }
        }

        internal static Bitmap loader {
            get { return (Bitmap)ResourceManager.GetObject("loader", resourceCulture); }
        }

        internal static Bitmap logo {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static Bitmap notepad {
            get { return (Bitmap)ResourceManager.GetObject("notepad", resourceCulture); }
        }

        internal static Bitmap plugged {
            get { return (Bitmap)ResourceManager.GetObject("plugged", resourceCulture); }
        }

        internal static Bitmap question_mark {
            get { return (Bitmap)ResourceManager.GetObject("question_mark", resourceCulture); }
        }

        internal static string String_Active {
            get { return ResourceManager.GetString("String_Active", resourceCulture); }
        }

        internal static string String_All {
            get { return ResourceManager.GetString("String_All", resourceCulture); }
        }

        internal static string String_AmdRegistryKey {
            get { return ResourceManager.GetString("String_AmdRegistryKey", resourceCulture); }
        }

        internal static string String_AudioFile {
            get { return ResourceManager.GetString("String_AudioFile", resourceCulture); }
        }

        internal static string String_AudioNotSelected {
            get { return ResourceManager.GetString("String_AudioNotSelected", resourceCulture); }
        }

        internal static string String_AutoplayRegistryKey {
            get { return ResourceManager.GetString("String_AutoplayRegistryKey", resourceCulture); }
        }

        internal static string String_BeforeClosingQuestion {
            get { return ResourceManager.GetString("String_BeforeClosingQuestion", resourceCulture); }
        }

        internal static string String_BuyLink {
            get { return ResourceManager.GetString("String_BuyLink", resourceCulture); }
        }

        internal static string String_BuyUpgradeLink {
            get { return ResourceManager.GetString("String_BuyUpgradeLink", resourceCulture); }
        }

        internal static string String_CallAndPlay {
            get { return ResourceManager.GetString("String_CallAndPlay", resourceCulture); }
        }

        internal static string String_CallAnswered {
            get { return ResourceManager.GetString("String_CallAnswered", resourceCulture); }
        }

        internal static string String_CallEnded {
            get { return ResourceManager.GetString("String_CallEnded", resourceCulture); }
        }

        internal static string String_CallError {
            get { return ResourceManager.GetString("String_CallError", resourceCulture); }
        }

        internal static string String_Cancel {
            get { return ResourceManager.GetString("String_Cancel", resourceCulture); }
        }

        internal static string String_CancelTask {
            get { return ResourceManager.GetString("String_CancelTask", resourceCulture); }
        }

        internal static string String_Canceled {
            get { return ResourceManager.GetString("String_Canceled", resourceCulture); }
        }

        internal static string String_ClearLog {
            get { return ResourceManager.GetString("String_ClearLog", resourceCulture); }
        }

        internal static string String_Close {
            get { return ResourceManager.GetString("String_Close", resourceCulture); }
        }

        internal static string String_CodeRegistry {
            get { return ResourceManager.GetString("String_CodeRegistry", resourceCulture); }
        }

        internal static string String_Completed {
            get { return ResourceManager.GetString("String_Completed", resourceCulture); }
        }

        internal static string String_ConfirmAudioAndMessage {
            get { return ResourceManager.GetString("String_ConfirmAudioAndMessage", resourceCulture); }
        }

        internal static string String_Connecting {
            get { return ResourceManager.GetString("String_Connecting", resourceCulture); }
        }

        internal static string String_ErrorSendingMessage {
            get { return ResourceManager.GetString("String_ErrorSendingMessage", resourceCulture); }
        }

        internal static string String_FileError {
            get { return ResourceManager.GetString("String_FileError", resourceCulture); }
        }

        internal static string String_GetFullEdition {
            get { return ResourceManager.GetString("String_GetFullEdition", resourceCulture); }
        }

        internal static string String_HumanDetected {
            get { return ResourceManager.GetString("String_HumanDetected", resourceCulture); }
        }

        internal static string String_InvalidCallNumber {
            get { return ResourceManager.GetString("String_InvalidCallNumber", resourceCulture); }
        }

        internal static string String_LanguageChanged {
            get { return ResourceManager.GetString("String_LanguageChanged", resourceCulture); }
        }

        internal static string String_LanguageRegistryKey {
            get { return ResourceManager.GetString("String_LanguageRegistryKey", resourceCulture); }
        }

        internal static string String_Loading {
            get { return ResourceManager.GetString("String_Loading", resourceCulture); }
        }

        internal static string String_Log {
            get { return ResourceManager.GetString("String_Log", resourceCulture); }
        }

        internal static string String_MachineDetected {
            get { return ResourceManager.GetString("String_MachineDetected", resourceCulture); }
        }

        internal static string String_Message {
            get { return ResourceManager.GetString("String_Message", resourceCulture); }
        }

        internal static string String_MessageIsEmpty {
            get { return ResourceManager.GetString("String_MessageIsEmpty", resourceCulture); }
        }

        internal static string String_MessageSent {
            get { return ResourceManager.GetString("String_MessageSent", resourceCulture); }
        }

        internal static string String_MicUnplugged {
            get { return ResourceManager.GetString("String_MicUnplugged", resourceCulture); }
        }

        internal static string String_NoTone {
            get { return ResourceManager.GetString("String_NoTone", resourceCulture); }
        }

        internal static string String_OK {
            get { return ResourceManager.GetString("String_OK", resourceCulture); }
        }

        internal static string String_Offline {
            get { return ResourceManager.GetString("String_Offline", resourceCulture); }
        }

        internal static string String_Pausing {
            get { return ResourceManager.GetString("String_Pausing", resourceCulture); }
        }

        internal static string String_PendingAuthorization {
            get { return ResourceManager.GetString("String_PendingAuthorization", resourceCulture); }
        }

        internal static string String_RegistryPath {
            get { return ResourceManager.GetString("String_RegistryPath", resourceCulture); }
        }

        internal static string String_SilentModeRegistryKey {
            get { return ResourceManager.GetString("String_SilentModeRegistryKey", resourceCulture); }
        }

        internal static string String_SkypeAuthorizationRefused {
            get { return ResourceManager.GetString("String_SkypeAuthorizationRefused", resourceCulture); }
        }

        internal static string String_SkypeNotOnline {
            get { return ResourceManager.GetString("String_SkypeNotOnline", resourceCulture); }
        }

        internal static string String_SkypeNotStarted {
            get { return ResourceManager.GetString("String_SkypeNotStarted", resourceCulture); }
        }

        internal static string String_SupportLink {
            get { return ResourceManager.GetString("String_SupportLink", resourceCulture); }
        }

        internal static string String_Task {
            get { return ResourceManager.GetString("String_Task", resourceCulture); }
        }

        internal static string String_Tasks {
            get { return ResourceManager.GetString("String_Tasks", resourceCulture); }
        }

        internal static string String_TasksInFullEdition {
            get { return ResourceManager.GetString("String_TasksInFullEdition", resourceCulture); }
        }

        internal static string String_ToneDetected {
            get { return ResourceManager.GetString("String_ToneDetected", resourceCulture); }
        }

        internal static string String_Unknown {
            get { return ResourceManager.GetString("String_Unknown", resourceCulture); }
        }

        internal static string String_UpgradeCode {
            get { return ResourceManager.GetString("String_UpgradeCode", resourceCulture); }
        }

        internal static string String_UserOffline {
            get { return ResourceManager.GetString("String_UserOffline", resourceCulture); }
        }

        internal static string String_VerificationRequest {
            get { return ResourceManager.GetString("String_VerificationRequest", resourceCulture); }
        }

        internal static string String_WrongCode {
            get { return ResourceManager.GetString("String_WrongCode", resourceCulture); }
        }

        internal static string String_WrongDate {
            get { return ResourceManager.GetString("String_WrongDate", resourceCulture); }
        }
    }
}
