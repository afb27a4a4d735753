using Google.Apis.Sample.MVC4;

namespace ServiceCensusCore
{
    /// <summary>
    /// Holds the flow metadata shared by GSuiteController, which creates it, and
    /// AuthCallbackController, which completes sign-in with it.
    /// </summary>
    public static class AuthResources
    {
        public static AppFlowMetadata AppFlowMetadata { get; set; }
    }
}
