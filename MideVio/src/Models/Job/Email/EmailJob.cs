/*
 * Wraps the EltaZa email helpers for the job layer: testing an IMAP login, listing mailbox
 * folders, backing up chosen folders over a date range, converting saved EML files to one mbox
 * file, and sending backup files to a remote target. Each call builds a new helper and passes its
 * arguments and token through unchanged, so the class holds no state. Every failure is rethrown as
 * a PbException carrying this class's name and the method name.
 */
using EltaZa.Backup.Email;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Newtonsoft.Json;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MideVio.Models.DTO.Job;
using System.Collections.Generic;
using SelbeRio.Backup.Enums;
using EltaZa.Backup.Models;

namespace MideVio.Models.Job.Email
{
    public class EmailJob : IEmailJob
    {
        public bool TestEmailConnection(string imapServer, int imapPort, string email, string emailPassword)
        {
            try
            {

                EmailTestConnection emailTestConnection = new EmailTestConnection();
                // A false result from the helper is returned as is; only exceptions are wrapped.
                return emailTestConnection.EmailTestConnectin(imapServer, imapPort, email, emailPassword);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public Dictionary<string, string> EmailShowDirectorylist(string imapServer, int imapPort, string email, string emailPassword)
        {
            try
            {
                EmailsBackup emailBackup = new EmailsBackup();
                // The dictionary comes unchanged from the helper's showFolderlist.
                return emailBackup.showFolderlist(imapServer, imapPort, email, emailPassword);

            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public async Task<bool> EmailBackup(string imapServer, int imapPort, string email, string emailPassword, List<string> selectedFolders, BackupType type, DateTime startDate, DateTime endDate, CancellationToken cancellationToken)
        {
            try
            {
                EmailsBackup emailBackup = new EmailsBackup();
                // The folders, backup type and date range go to EmailsBackup unchanged, and its
                // bool result is returned.
                return await emailBackup.EmailBackup(imapServer, imapPort, email, emailPassword, selectedFolders, type, startDate, endDate, cancellationToken);

            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public bool ConvertEmlToMbox(string emlDirectoryPath, string mboxFilePath)
        {
            try
            {
                ConvertToMbox convertToMbox = new ConvertToMbox();
                // Reads the EML files under emlDirectoryPath and returns the helper's bool for
                // writing mboxFilePath.
                return convertToMbox.ConvertEmlToMbox(emlDirectoryPath, mboxFilePath);

            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<List<FileBackupDetails>> SendBackupEmailToRemoteAsync(SendBackupEmailItem sendBackupItem, CancellationToken cancellationToken)
        {
            try
            {
                SendBackupEmail sendBackupEmail = new SendBackupEmail();
                // Returns the per-file details list from SendBackupEmail, using the caller's
                // cancellation token.
                return await sendBackupEmail.SendBackupEmailToRemoteAsync(sendBackupItem, cancellationToken);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
    }
}
