/*
 * Gives the folder the application runs from, with any trailing slash removed.
 */
namespace Common
{
    internal static class CoIO
    {
        // 程序所在文件夹，末尾不带分隔符
        public static string DirectoryName
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }
    }
}
