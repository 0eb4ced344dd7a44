/*
 * Sends JSON commands over TCP to a file agent on a remote host and reads its replies: a health
 * check, a partition list, a directory listing for a path, and a list of user profile directories.
 * Each call opens its own connection to AgentSpecifications.FileAgentPort and sends the serialized
 * FileCommandDetails in one write before reading. The health check returns the raw text of its
 * first non-empty read. The three list calls keep reading until the text holds "<EOF>" or the peer
 * closes, then strip the marker and deserialize the rest as a JSON list. Failures, including
 * connection errors, come back as PbException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Job.PbAgent;

public class PbAgentJob : IPbAgentJob
{
    /// <summary>
    /// Returns the agent's reply as plain text without parsing it. This is the only request that
    /// carries the local IPv4 address as SourceAddress.
    /// </summary>
    public async Task<string> HealthCheckPbAgentAsync(string destinationAddress)
    {
        try
        {
            // GetLocalIPAddress runs inside the try, so a host with no IPv4 address also ends up
            // as a PbException.
            var param = JsonConvert.SerializeObject(new FileCommandDetails()
            {
                DestinationAddress = destinationAddress, FileCommandType = FileCommandType.HealthCheck,
                SourceAddress = GetLocalIPAddress()
            });

            // The port must match the one the agent listens on; every method here uses AgentSpecifications.FileAgentPort.
            using (TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.FileAgentPort))
            using (NetworkStream stream = client.GetStream())
            {
                // ارسال داده
                byte[] data = Encoding.UTF8.GetBytes(param);
                // The write is synchronous and appends no terminator or length prefix, so the
                // agent receives exactly the JSON bytes.
                stream.Write(data, 0, data.Length);

                byte[] buffer = new byte[65536];
                string receivedData = string.Empty;

                // خواندن پاسخ از سرور
                int bytesRead;
                // The break below keeps just the first read that returns data, at most 65,536
                // bytes, and later segments are not read. If the peer closes before sending
                // anything, the loop body never runs and an empty string is returned.
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // پردازش داده‌های دریافتی
                    receivedData = Encoding.UTF8.GetString(buffer, 0, bytesRead);
                    break;
                }

                return receivedData;
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    
    /// <summary>
    /// Picks the first IPv4 entry, in AddressList order, that DNS returns for the local host name.
    /// IPv6 entries are skipped, and it throws if none is IPv4.
    /// </summary>
    string GetLocalIPAddress()
    {
        var host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (var ip in host.AddressList)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip.ToString();
            }
        }
        throw new System.Exception("No network adapters with an IPv4 address in the system!");
    }

    public async Task<List<DriveInfoSummary>> GetListPartitionPbAgentAsync(string destinationAddress)
    {
        try
        {
            // A PartitionList request sets only the destination address and command type, with no
            // path.
            var param = JsonConvert.SerializeObject(new FileCommandDetails() { DestinationAddress = destinationAddress,FileCommandType = FileCommandType.PartitionList});

            using (TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.FileAgentPort))
            using (NetworkStream stream = client.GetStream())
            {
                // ارسال داده
                byte[] data = Encoding.UTF8.GetBytes(param);
                stream.Write(data, 0, data.Length);

                byte[] buffer = new byte[65536];
                List<DriveInfoSummary> listDireInfo = new();

                // خواندن پاسخ از سرور
                int bytesRead;
                var receivedBuilder = new StringBuilder();
                // A stateful decoder holds back a multi-byte UTF-8 sequence split across two reads
                // and completes it on the next read. Decoding each chunk with GetString would turn
                // such a sequence into replacement characters.
                var decoder = Encoding.UTF8.GetDecoder();
                // Sized by GetMaxCharCount for a full 65,536-byte buffer, so the characters from
                // one read fit at offset 0.
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // پردازش داده‌های دریافتی
                    int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    receivedBuilder.Append(chars, 0, charCount);
                    // The whole text so far is searched each time, so the marker is still found
                    // when it is split across two reads.
                    if (receivedBuilder.ToString().Contains("<EOF>"))
                        break;
                }
                string response = receivedBuilder.ToString();
                // Every "<EOF>" is removed before parsing, and if the peer closed without sending
                // the marker, the text is parsed as received. Text that is not valid JSON for this
                // list throws and is rewrapped.
                listDireInfo = JsonConvert.DeserializeObject<List<DriveInfoSummary>>(response.Replace("<EOF>", string.Empty));

                // A JSON null gives an empty list instead of null.
                return listDireInfo ?? new List<DriveInfoSummary>();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<DirectoryInfoSummary>> GetListDirectoryPbAgentAsync(string destinationAddress,string sourcePath)
    {
        try
        {
            // sourcePath is sent in GetDirectoryPath, and the reply is read and parsed the same
            // way as the partition list.
            var param = JsonConvert.SerializeObject(new FileCommandDetails() { DestinationAddress = destinationAddress,FileCommandType = FileCommandType.DirectoryList,GetDirectoryPath = sourcePath});

            using (TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.FileAgentPort))
            using (NetworkStream stream = client.GetStream())
            {
                // ارسال داده
                byte[] data = Encoding.UTF8.GetBytes(param);
                stream.Write(data, 0, data.Length);

                byte[] buffer = new byte[65536];
                List<DirectoryInfoSummary> listDirectoryInfo = new();

                // خواندن پاسخ از سرور
                int bytesRead;
                var receivedBuilder = new StringBuilder();
                var decoder = Encoding.UTF8.GetDecoder();
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // پردازش داده‌های دریافتی
                    int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    receivedBuilder.Append(chars, 0, charCount);
                    if (receivedBuilder.ToString().Contains("<EOF>"))
                        break;
                }
                string response = receivedBuilder.ToString();
                listDirectoryInfo = JsonConvert.DeserializeObject<List<DirectoryInfoSummary>>(response.Replace("<EOF>", string.Empty));

                // As with partitions, a null result becomes an empty list.
                return listDirectoryInfo ?? new List<DirectoryInfoSummary>();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<DirectoryInfoSummary>> GetListUserProfilePbAgentAsync(string destinationAddress)
    {
        try
        {
            // Same exchange as the directory listing but with UserProfileList and no path, and the
            // reply is parsed into the same DirectoryInfoSummary shape.
            var param = JsonConvert.SerializeObject(new FileCommandDetails() { DestinationAddress = destinationAddress,FileCommandType = FileCommandType.UserProfileList});

            using (TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.FileAgentPort))
            using (NetworkStream stream = client.GetStream())
            {
                // ارسال داده
                byte[] data = Encoding.UTF8.GetBytes(param);
                stream.Write(data, 0, data.Length);

                byte[] buffer = new byte[65536];
                List<DirectoryInfoSummary> listDirectoryInfo = new List<DirectoryInfoSummary>();

                // خواندن پاسخ از سرور
                int bytesRead;
                var receivedBuilder = new StringBuilder();
                var decoder = Encoding.UTF8.GetDecoder();
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // پردازش داده‌های دریافتی
                    int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    receivedBuilder.Append(chars, 0, charCount);
                    if (receivedBuilder.ToString().Contains("<EOF>"))
                        break;
                }
                string response = receivedBuilder.ToString();
                listDirectoryInfo = JsonConvert.DeserializeObject<List<DirectoryInfoSummary>>(response.Replace("<EOF>", string.Empty));

                // A null result again becomes an empty list, so callers never get null.
                return listDirectoryInfo ?? new List<DirectoryInfoSummary>();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
}
