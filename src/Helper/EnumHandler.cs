namespace DiagnosticToolWin.Helper
{
    /// <summary>
    /// Enums shared by the form and the helpers.
    /// </summary>
    public class EnumHandler
    {
        /// <summary>
        /// State of a check, shown on its row's link and image.
        /// </summary>
        public enum Status
        {
            InProgress,
            Pass,
            Fail,
            Warning
        }

        /// <summary>
        /// Kind of host a port access entry points at.
        /// </summary>
        public enum LinkType
        {
            WebUrl,
            Domain,
            Ip
        }
    }
}
