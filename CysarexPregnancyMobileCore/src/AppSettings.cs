/// <summary>
/// Static configuration strings: base addresses for the portal API and the class listing service,
/// an analytics key per platform, a host name and a store identifier, all reassignable at runtime.
/// </summary>
public static class AppSettings
{
    public static string ApiUrl = "https://portal-api.example/";
    public static string ApiHost = "google.com";
    public static string AppCenterDroidKey = "<APP_CENTER_ANDROID_KEY>";
    public static string AppCenteriOSKey = "<APP_CENTER_IOS_KEY>";
    public static string ClassApiUrl = "http://www.hospital.example/webapi/classesandevents.ashx?category=%7B91FD7D76-80D9-4F62-926D-A700B42F4E99%7D%7C%7B7C99DB8D-21DC-48EC-8E20-0C1B407499F4%7D%7C%7B26F5D020-B5F5-4887-A623-025E2ADB22DD%7D";
    public static string AppStoreId = "<APP_STORE_ID>";
}
