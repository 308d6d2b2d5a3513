namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Define output text as document or txt file
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// Define as document
        /// </summary>
        Doc,
        /// <summary>
        /// Define as document
        /// </summary>
        Docx,
        /// <summary>
        /// Define as web view
        /// </summary>
        Html,
        /// <summary>
        /// Define as plain text file
        /// </summary>
        Txt
    }
}
