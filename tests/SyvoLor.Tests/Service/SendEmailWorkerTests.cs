using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Emails;
using EltaZa.Domain.Logs;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// SendEmailWorker's sending step (behind its subscription gate) against an SMTP server the test
/// runs on 127.0.0.1. The code sends on SmtpClient's default port 25 (the tests run as root).
/// </summary>
[Collection("PBDB")]
public class SendEmailWorkerTests
{
    /// <summary>
    /// Accepts one SMTP session and returns the DATA it was sent.
    /// </summary>
    private static async Task<string> ReceiveOneMailAsync(TcpListener listener)
    {
        using var client = await listener.AcceptTcpClientAsync();
        using var stream = client.GetStream();
        var reader = new StreamReader(stream);
        var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
        await writer.WriteLineAsync("220 localhost SMTP");
        var data = new System.Text.StringBuilder();
        string? line;
        while ((line = await reader.ReadLineAsync()) != null)
        {
            var verb = line.Split(' ')[0].ToUpperInvariant();
            if (verb == "EHLO" || verb == "HELO") await writer.WriteLineAsync("250 localhost");
            else if (verb == "DATA")
            {
                await writer.WriteLineAsync("354 go ahead");
                while ((line = await reader.ReadLineAsync()) != null && line != ".")
                    data.AppendLine(line);
                await writer.WriteLineAsync("250 queued");
            }
            else if (verb == "QUIT") { await writer.WriteLineAsync("221 bye"); break; }
            else await writer.WriteLineAsync("250 ok");
        }
        return data.ToString();
    }

    [Fact]
    public async Task Queued_mail_is_sent_over_smtp_and_flagged_sent()
    {
        await TestDatabase.CreateFreshAsync();
        // The SMTP settings row belongs to a service (Email.ServiceId references Service); no Service
        // row is made, so the row goes in on a connection that does not check that reference.
        using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!, "PBDB.db") + ";Foreign Keys=False"))
        {
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "INSERT INTO Email (ServiceId, SmtpServerAddress, PortNumber, UserName) VALUES ('', @address, 25, @user)";
            command.Parameters.AddWithValue("@address", "127.0.0.1");
            command.Parameters.AddWithValue("@user", "backup@example.com");
            command.ExecuteNonQuery();
        }
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.EmailPermissionRepository.InsertAsync(new EmailPermission { EmailPermissionId = 1, AddressEmail = "ops@example.com", IsActiveEmail = true, IsSendErrorMsg = true });
            await unitOfWork.LogRepository.InsertAsync(new Log { LogId = 7, LogType = 1, LogTypeString = "Error", Date = "01/02/2024 10:00:00", Description = "Disk full", IpAddress = "10.0.0.5" });
            await unitOfWork.LogEmailRepository.InsertAsync(new LogEmail { LogEmailId = 1, LogId = 7, EmailPermissionId = 1 });
            await unitOfWork.SaveAsync();
        }

        var listener = new TcpListener(IPAddress.Loopback, 25);
        listener.Start();
        try
        {
            var received = ReceiveOneMailAsync(listener);
            using var host = Program.CreateHostBuilder(new string[0]).Build();
            var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "SendEmailWorker");
            var send = worker.GetType().GetMethod("SendQueuedEmailsAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;

            Assert.True(await (Task<bool>)send.Invoke(worker, null)!);
            var mail = await received;
            Assert.Contains("To: ops@example.com", mail);
            Assert.Contains("Disk full", mail);

            using var check = new UnitOfWork();
            Assert.True(Assert.Single(await check.LogEmailRepository.GetAsync()).IsSendToEmail);
            // Nothing is queued any more.
            Assert.False(await (Task<bool>)send.Invoke(worker, null)!);
        }
        finally
        {
            listener.Stop();
        }
    }
}
