/*
 * Static helpers that name the current method for error details and compute MD5 hashes of a file
 * path or an open stream. Both hash methods return the digest as lowercase hexadecimal with no
 * separators and wrap any failure in PbException.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using SelbeRio.Exceptions;

namespace SelbeRio.Common;

public static class Utils
{
    /// <summary>
    /// تابع استاتیک جهت گرفتن نام متدی که از آن فراخوانی شده است
    /// این متد حتی با پشتیبانی async/await نیز همچنان نام صحیح متد را باز میگرداند
    /// </summary>
    public static string GetActualAsyncMethodName([CallerMemberName] string name = null)
    {
        // With no argument, the compiler fills name with the member that contains the call; inside
        // an async method this is that method's own name, not the state machine's.
        return name;
    }

    public static string GetActualSyncMethodName()
    {
        // Reflection reports the method that is executing when this line runs.
        return MethodBase.GetCurrentMethod()?.Name;
    }
    

    public static string CalculateMd5(string filePath)
    {
        // FileShare.ReadWrite lets a file that another process has open for writing still be read.
        try
        {
            // صریحاً MD5 را بسازیم تا به ComputeHash(Stream) برسیم
            using (var md5 = MD5.Create())
            using (var stream = new FileStream(
                       filePath,
                       FileMode.Open,
                       FileAccess.Read,
                       FileShare.ReadWrite,
                       1048576,//1024 * 1024
                       FileOptions.SequentialScan))
            {
                var hash = md5.ComputeHash(stream);
                // Example: the bytes 0xAB and 0x01 give "AB-01" from BitConverter, then "ab01"
                // after the dash is removed and the text is lowercased.
                return BitConverter.ToString(hash)
                                   .Replace("-", string.Empty)
                                   .ToLowerInvariant();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + nameof(Utils) + "\n\nMethod: " + Utils.GetActualSyncMethodName());
        }
    }

    public static string CalculateMd5FromStream(Stream stream)
    {
        try
        {
            using (var md5 = MD5.Create())
            {
                // Hashes from the stream's current position to its end; the stream is neither
                // rewound nor disposed here.
                var hash = md5.ComputeHash(stream);
                
                return BitConverter.ToString(hash)
                                   .Replace("-", string.Empty)
                                   .ToLowerInvariant();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + nameof(Utils) + "\n\nMethod: " + Utils.GetActualSyncMethodName());
        }
    }
}
