/*
 * Builds the shell scripts that stage a PBX backup on the remote host. Each public method returns
 * one script that writes two files into /var/www/backup/backup: a_options.xml, naming the selected
 * backup sections, and versions.xml, listing installed package versions. The script then adds the
 * archives, file copies and database dumps for its area and packs the staging directory into a tar
 * in /var/www/backup, named by the caller's argument. ShellQuote is the only place caller input
 * enters a script. The monitor pair shares full-backup-filelist.txt: the full script writes it,
 * and the incremental one diffs against it and refreshes it.
 */
namespace EltaZa.Backup.Ippbx.SshIppbx;

/// <summary>
/// Every script except the incremental one joins its steps with &amp;&amp;, so the first failing
/// step stops the rest and '__END__' is printed only after the final tar succeeds. The staging
/// directory is made with mkdir -p and is not emptied, so files left there by an earlier run are
/// packed again.
/// </summary>
public static class SshIssabelCommand
{
    public static string DateFormat = string.Empty;

    /// <summary>
    /// Makes a value one literal POSIX shell word by wrapping it in single quotes and turning each
    /// inner quote into '\'' (close the quote, add an escaped quote, reopen it). For example my
    /// 'a'.tar becomes 'my '\''a'\''.tar', and null becomes '', an empty argument. Every script
    /// here passes its dateFormat through this before using it as the archive name.
    /// </summary>
    private static string ShellQuote(string value)
    {
        return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
    }

    /// <summary>
    /// Full configuration backup. Unlike the other scripts, it writes both XML files through sudo
    /// tee: the first line goes without -a, so each run overwrites the file, and later lines use -a
    /// to append. It then packs the web admin directory, custom sounds, mohmp3, moh, agi-bin and
    /// /etc/asterisk as .tgz files and copies acl.db, menu.db and astdb.sqlite3. It dumps the
    /// asterisk and asteriskcdrdb MySQL databases into mysqldb_asterisk, compresses that folder and
    /// deletes the uncompressed copy, so only mysqldb_asterisk.tgz stays in staging.
    /// </summary>
    public static string GetConfigurationCommand(string dateFormat)
    {
        return @"(mkdir -p /var/www/backup/backup && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' | sudo tee /var/www/backup/backup/a_options.xml > /dev/null && \
echo '<raiz>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""asterisk""><option>as_db</option><option>as_config_files</option><option>as_sounds</option><option>as_mohmp3</option></options>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""fax""/>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""email""/>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""endpoint""/>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""otros""><option>menus_permissions</option></options>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo ' <options id=""otros_new""/>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo '</raiz>' | sudo tee -a /var/www/backup/backup/a_options.xml > /dev/null && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' | sudo tee /var/www/backup/backup/versions.xml > /dev/null && \
echo '<versions>' | sudo tee -a /var/www/backup/backup/versions.xml > /dev/null && \
for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
if rpm -q ""$program"" &>/dev/null; then \
version=$(rpm -q --queryformat '%{VERSION}' ""$program""); \
release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
else \
version=""Package not installed""; \
release=""Package not installed""; \
fi; \
echo "" <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" | sudo tee -a /var/www/backup/backup/versions.xml > /dev/null; \
done && \
echo '</versions>' | sudo tee -a /var/www/backup/backup/versions.xml > /dev/null) && \
cd /var/www/html/ && \
sudo tar -czvf /var/www/backup/backup/var.www.html.admin.tgz admin/ && \
cd /var/lib/asterisk/sounds/ && \
sudo tar -czvf /var/www/backup/backup/var.lib.asterisk.sounds.custom.tgz custom/ && \
cd /var/lib/asterisk/ && \
sudo tar -czvf /var/www/backup/backup/var.lib.asterisk.mohmp3.tgz mohmp3/ && \
sudo tar -czvf /var/www/backup/backup/var.lib.asterisk.moh.tgz moh/ && \
sudo tar -czvf /var/www/backup/backup/var.lib.asterisk.agi-bin.tgz agi-bin/ && \
cd /etc/ && \
sudo tar -czvf /var/www/backup/backup/etc.asterisk.tgz asterisk/ && \
sudo cp /var/www/db/acl.db /var/www/backup/backup && \
sudo cp /var/www/db/menu.db /var/www/backup/backup && \
sudo cp /var/lib/asterisk/astdb.sqlite3 /var/www/backup/backup/astdb.sqlite3 && \
mysqldump -u root -p asterisk > /var/www/backup/backup/asterisk.sql && \
mysqldump -u root -p asteriskcdrdb > /var/www/backup/backup/asteriskcdrdb.sql && \
sudo mkdir -p /var/www/backup/backup/mysqldb_asterisk && \
sudo mv /var/www/backup/backup/asterisk.sql /var/www/backup/backup/mysqldb_asterisk/ && \
sudo mv /var/www/backup/backup/asteriskcdrdb.sql /var/www/backup/backup/mysqldb_asterisk/ && \
cd /var/www/backup/backup/ && \
sudo tar -czvf mysqldb_asterisk.tgz mysqldb_asterisk/ && \
sudo rm -rf mysqldb_asterisk && \
cd /var/www/backup && \
sudo tar -cvf /var/www/backup/" + ShellQuote(dateFormat) + @" backup && \
echo '__END__'

";
    }

    /// <summary>
    /// Call-recording full backup. The XML files use plain &gt; and &gt;&gt; redirection, so the
    /// first echo truncates each file on every run. It packs /var/spool/asterisk/monitor and writes
    /// the archive from inside /var/www/backup, so the relative name still lands there. Only after
    /// that tar succeeds does it list every regular file under the monitor directory into
    /// full-backup-filelist.txt. That list is the baseline the incremental script diffs against,
    /// and its path matches the one SftpIssabelManager uploads to.
    /// </summary>
    public static string GetMonitorFullCommand(string dateFormat)
    {
        return @"(mkdir -p /var/www/backup/backup && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/a_options.xml && \
echo '<raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""asterisk"">' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>as_monitor</option>' >> /var/www/backup/backup/a_options.xml && \
echo '    </options>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""fax""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""email""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""endpoint""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros_new""/>' >> /var/www/backup/backup/a_options.xml && \
echo '</raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/versions.xml && \
echo '<versions>' >> /var/www/backup/backup/versions.xml && \
for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
  if rpm -q ""$program"" &>/dev/null; then \
    version=$(rpm -q --queryformat '%{VERSION}' ""$program""); \
    release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
  else \
    version=""Package not installed""; \
    release=""Package not installed""; \
  fi; \
  echo ""    <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" >> /var/www/backup/backup/versions.xml; \
done && \
echo '</versions>' >> /var/www/backup/backup/versions.xml) && \
cd /var/spool/asterisk/ && \
tar -czvf /var/www/backup/backup/var.spool.asterisk.monitor.tgz monitor/ && \
cd /var/www/backup/ && \
tar -cvf " + ShellQuote(dateFormat) + @" backup && \
find /var/spool/asterisk/monitor/ -type f > /var/www/backup/full-backup-filelist.txt && \
echo '__END__'

";
    }

    /// <summary>
    /// Needs bash for [[ ]] and ${line:2}. It diffs a fresh file list against
    /// full-backup-filelist.txt, and if changes.txt is empty it exits 0 at once, so neither an
    /// archive nor '__END__' is produced. Otherwise each diff line starting with &lt; or &gt;
    /// becomes a tar argument: '&gt; /var/spool/asterisk/monitor/a/b.wav' loses its two-character
    /// marker, then the monitor prefix, giving 'monitor/a/b.wav' relative to /var/spool/asterisk.
    /// Lines for files that no longer exist, and diff's range and --- lines, are skipped. The
    /// baseline is rewritten and '__END__' echoed after the subshell whatever its result.
    /// </summary>
    public static string GetMonitorIncrementalCommand(string dateFormat)
    {
        return @"#!/bin/bash

# Define source directory (monitor) and backup destination
SOURCE_DIR=""/var/spool/asterisk/monitor""
BACKUP_DIR=""/var/www/backup""
FINAL_BACKUP=""/var/www/backup""

# Create backup directory if it doesn't exist
mkdir -p ""$BACKUP_DIR/backup""

# Step 0: Create file lists and diff
find ""$SOURCE_DIR"" -type f > ""$BACKUP_DIR/incremental-backup-filelist.txt""
cd ""$BACKUP_DIR""
touch changes.txt
diff full-backup-filelist.txt incremental-backup-filelist.txt > changes.txt

# Check if changes.txt is empty
if [[ ! -s changes.txt ]]; then
  echo ""No changes detected. Skipping incremental backup.""
  exit 0  # Set exit status to 0 for ""no changes""
else
  # Set an exit status variable for ""changes detected""
  change_detected=1

  # Combined command to generate XMLs, incremental tar, and final .tar file
  (
    # Step 1: Generate a_options.xml
    echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '<raiz>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""asterisk"">' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '        <option>as_monitor</option>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    </options>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""fax""/>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""email""/>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""endpoint""/>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""otros""/>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '    <options id=""otros_new""/>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \
    echo '</raiz>' >> ""$BACKUP_DIR/backup/a_options.xml"" && \

    # Step 2: Generate versions.xml
    echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > ""$BACKUP_DIR/backup/versions.xml"" && \
    echo '<versions>' >> ""$BACKUP_DIR/backup/versions.xml"" && \
    for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
      if rpm -q ""$program"" &>/dev/null; then \
        version=$(rpm -q --queryformat '%{VERSION}' ""$program"") && \
        release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
      else \
        version=""Package not installed"" && \
        release=""Package not installed""; \
      fi; \
      echo ""    <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" >> ""$BACKUP_DIR/backup/versions.xml""; \
    done && \
    echo '</versions>' >> ""$BACKUP_DIR/backup/versions.xml"" && \

    # Step 3: Incremental backup using changes.txt to create tar.gz file
    cd /var/spool/asterisk && \
    tar -czvf ""$BACKUP_DIR/backup/var.spool.asterisk.monitor.tgz"" $(while IFS= read -r line; do \
      if [[ $line == ""<""* || $line == "">""* ]]; then \
        file_path=""${line:2}""; \
        if [[ $file_path == $SOURCE_DIR* ]]; then \
          file_path=""${file_path#$SOURCE_DIR/}""; \
        fi; \
        full_path=""$SOURCE_DIR/$file_path""; \
        if [[ -f $full_path ]]; then \
          echo ""monitor/$file_path""; \
        fi; \
      fi; \
    done < ""$BACKUP_DIR/changes.txt"") && \

    # Step 4: Create the final .tar file in /var/www/backup
    cd ""$FINAL_BACKUP"" && \
    tar -cvf " + ShellQuote(dateFormat) + @" backup
  )
# Step 5: Update full-backup-filelist.txt
find ""$SOURCE_DIR"" -type f > ""$BACKUP_DIR/full-backup-filelist.txt""
fi
echo '__END__'
";
    }

    /// <summary>
    /// Voicemail backup: a_options.xml selects only as_voicemail, and the spool's voicemail
    /// directory is packed into var.spool.asterisk.voicemail.tgz. The staging directory is then
    /// tarred to an absolute path under /var/www/backup. No file list is written.
    /// </summary>
    public static string GetVoiceMailCommand(string dateFormat)
    {
        return @"(mkdir -p /var/www/backup/backup && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/a_options.xml && \
echo '<raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""asterisk"">' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>as_voicemail</option>' >> /var/www/backup/backup/a_options.xml && \
echo '    </options>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""fax""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""email""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""endpoint""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros_new""/>' >> /var/www/backup/backup/a_options.xml && \
echo '</raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/versions.xml && \
echo '<versions>' >> /var/www/backup/backup/versions.xml && \
for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
  if rpm -q ""$program"" &>/dev/null; then \
    version=$(rpm -q --queryformat '%{VERSION}' ""$program""); \
    release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
  else \
    version=""Package not installed""; \
    release=""Package not installed""; \
  fi; \
  echo ""    <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" >> /var/www/backup/backup/versions.xml; \
done && \
echo '</versions>' >> /var/www/backup/backup/versions.xml) && \
cd /var/spool/asterisk/ && \
tar -czvf /var/www/backup/backup/var.spool.asterisk.voicemail.tgz voicemail/ && \
cd /var/www/backup/ && \
tar -cvf /var/www/backup/" + ShellQuote(dateFormat) + @" backup && \
echo '__END__'

";
    }

    /// <summary>
    /// Fax backup: the asterisk section is empty, and the fax section selects fx_db and fx_pdf. It
    /// adds two payloads: a copy of fax.db made with sudo, and a gzip archive of /var/www/faxes
    /// made without sudo, as are both tar steps.
    /// </summary>
    public static string GetFaxCommand(string dateFormat)
    {
        return @"(mkdir -p /var/www/backup/backup && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/a_options.xml && \
echo '<raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""asterisk""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""fax"">' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>fx_db</option>' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>fx_pdf</option>' >> /var/www/backup/backup/a_options.xml && \
echo '    </options>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""email""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""endpoint""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros_new""/>' >> /var/www/backup/backup/a_options.xml && \
echo '</raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/versions.xml && \
echo '<versions>' >> /var/www/backup/backup/versions.xml && \
for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
    if rpm -q ""$program"" &>/dev/null; then \
        version=$(rpm -q --queryformat '%{VERSION}' ""$program""); \
        release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
    else \
        version=""Package not installed""; \
        release=""Package not installed""; \
    fi; \
    echo ""    <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" >> /var/www/backup/backup/versions.xml; \
done && \
echo '</versions>' >> /var/www/backup/backup/versions.xml) && \
sudo cp /var/www/db/fax.db /var/www/backup/backup && \
cd /var/www/ && \
tar -czvf /var/www/backup/backup/var.www.faxes.tgz faxes/ && \
cd /var/www/backup && \
tar -cvf /var/www/backup/" + ShellQuote(dateFormat) + @" backup && \
echo '__END__'

";
    }

    /// <summary>
    /// Email backup: the email section selects em_db and em_mailbox. It packs /var/spool/imap,
    /// copies email.db and dumps the roundcubedb MySQL database. The dump is compressed from inside
    /// staging, so the archive holds the bare roundcubedb.sql name. The raw .sql is then deleted,
    /// so only roundcubedb_mysql.tgz goes into the final tar.
    /// </summary>
    public static string GetEmailCommand(string dateFormat)
    {
        return @"(mkdir -p /var/www/backup/backup && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/a_options.xml && \
echo '<raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""asterisk""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""fax""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""email"">' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>em_db</option>' >> /var/www/backup/backup/a_options.xml && \
echo '        <option>em_mailbox</option>' >> /var/www/backup/backup/a_options.xml && \
echo '    </options>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""endpoint""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros""/>' >> /var/www/backup/backup/a_options.xml && \
echo '    <options id=""otros_new""/>' >> /var/www/backup/backup/a_options.xml && \
echo '</raiz>' >> /var/www/backup/backup/a_options.xml && \
echo '<?xml version=""1.0"" encoding=""UTF-8""?>' > /var/www/backup/backup/versions.xml && \
echo '<versions>' >> /var/www/backup/backup/versions.xml && \
for program in dahdi issabelpbx issabel issabel-pbx issabel-email_admin issabel-agenda issabel-fax asterisk wanpipe-util issabel-vtigercrm issabel-a2billing issabel-sugarcrm-addon; do \
  if rpm -q ""$program"" &>/dev/null; then \
    version=$(rpm -q --queryformat '%{VERSION}' ""$program""); \
    release=$(rpm -q --queryformat '%{RELEASE}' ""$program""); \
  else \
    version=""Package not installed""; \
    release=""Package not installed""; \
  fi; \
  echo ""    <program id=\""$program\"" ver=\""$version\"" rel=\""$release\""/>"" >> /var/www/backup/backup/versions.xml; \
done && \
echo '</versions>' >> /var/www/backup/backup/versions.xml) && \
cd /var/spool/ && \
tar -czvf /var/www/backup/backup/var.spool.imap.tgz imap/ && \
sudo cp /var/www/db/email.db /var/www/backup/backup && \
mysqldump -u root -p roundcubedb > /var/www/backup/backup/roundcubedb.sql && \
cd /var/www/backup/backup && \
tar -czvf /var/www/backup/backup/roundcubedb_mysql.tgz roundcubedb.sql && \
rm -f roundcubedb.sql && \
cd /var/www/backup && \
tar -cvf /var/www/backup/" + ShellQuote(dateFormat) + @" backup && \
echo '__END__'

";
    }
}
