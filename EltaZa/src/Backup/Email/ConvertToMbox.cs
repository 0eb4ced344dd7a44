using System.Text;
using MimeKit;

namespace EltaZa.Backup.Email;

/// <summary>
/// Joins restored .eml files into one mbox file.
/// </summary>
public class ConvertToMbox
{
    /// <summary>
    /// Writes every .eml of the directory (not its subdirectories) to mboxFilePath, each after a
    /// "From " separator line. False, and no file, when the directory holds no .eml.
    /// </summary>
    public bool ConvertEmlToMbox(string emlDirectoryPath, string mboxFilePath)
    {
        if (!Directory.Exists(emlDirectoryPath))
            return false;
        var emlFiles = Directory.GetFiles(emlDirectoryPath, "*.eml", SearchOption.TopDirectoryOnly);
        if (emlFiles.Length == 0)
            return false;

        using var mbox = File.Create(mboxFilePath);
        var options = FormatOptions.Default.Clone();
        options.NewLineFormat = NewLineFormat.Unix;
        foreach (var emlFile in emlFiles.OrderBy(f => f, StringComparer.Ordinal))
        {
            var message = MimeMessage.Load(emlFile);
            var date = message.Date.UtcDateTime.ToString("ddd MMM d HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture);
            var separator = Encoding.ASCII.GetBytes($"From MAILER-DAEMON {date}\n");
            mbox.Write(separator, 0, separator.Length);

            using var body = new MemoryStream();
            message.WriteTo(options, body);
            // Lines of the message that start with "From " (after any '>') get one more '>'.
            var text = Encoding.UTF8.GetString(body.ToArray());
            text = System.Text.RegularExpressions.Regex.Replace(text, "^(>*From )", ">$1", System.Text.RegularExpressions.RegexOptions.Multiline);
            if (!text.EndsWith("\n"))
                text += "\n";
            var bytes = Encoding.UTF8.GetBytes(text + "\n");
            mbox.Write(bytes, 0, bytes.Length);
        }
        return true;
    }
}
