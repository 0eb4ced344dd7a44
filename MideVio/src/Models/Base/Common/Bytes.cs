namespace MideVio.Models.Base.Common
{
    /// <summary>
    /// Conversions between bytes and megabytes (1 MB = 1024 * 1024 bytes), for the upload limit
    /// that is kept in megabytes.
    /// </summary>
    public static class Bytes
    {
        public static double ToMegabytes(long bytes) => bytes / (1024d * 1024d);

        public static long FromMegabytes(this long megabytes) => megabytes * 1024 * 1024;
    }
}
