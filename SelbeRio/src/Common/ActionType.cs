/*
 * Holds 26 action identifiers as distinct constant GUID strings, most in start and end pairs for
 * backup, restore, upload, download and internal database backup, plus job and app operations.
 * Being const, each value is copied into any assembly that uses it when that assembly is compiled,
 * so changing one needs those assemblies rebuilt, and each can serve as a switch case label.
 */
namespace SelbeRio.Common;

public static class ActionType
{
    /// <summary>
    /// Start and end get separate identifiers, so the value alone tells which one an action is.
    /// </summary>
    public const string StartBackup = "ddc7e5aa-d94e-4740-860e-07a9b9d7ee07";
    public const string EndBackup = "e1869ec5-c97d-4395-a651-49c633bae6c5";
    public const string StartRestore = "7ab06b11-07b5-4b7e-a22d-ee489e90fa88";
    public const string EndRestore = "84aea744-8677-432d-97d8-14ca66e1c943";
    public const string StartUploadFile = "3515c5fb-8aba-4e8f-ab6f-34b8756c270b";
    public const string EndUploadFile = "9fb51294-0c33-4b0d-bd33-cc43d95fead9";
    public const string StartDownloadFile = "8da70e32-4251-4645-be6a-71dcf2561f01";
    public const string EndDownloadFile = "eae33eb3-980e-48d8-9bf1-7153867d61dc";
    public const string StartInternalDatabaseBackup = "19a69987-10fa-471e-8410-4cf90dcdc7b1";
    public const string EndInternalDatabaseBackup = "63d5f05e-351a-4b50-b870-9783064e7b22";
    /// <summary>
    /// Each job operation has one identifier of its own, not a start and end pair.
    /// </summary>
    public const string CreateJob = "ab60bc44-0cea-4968-ac3d-a81e6e66abdb";
    public const string EditJob = "0b5d31a8-0848-404b-9ce6-f418471af29d";
    public const string DeleteJob = "f6174147-679f-4164-9638-187c56d3bc5e";
    public const string ActiveOrInactiveJob = "89f8292b-a677-4a66-8856-16d799f684ea";
    public const string GetDataFromServer = "2af89901-1ce9-41d1-8c3d-f683a757a3e6";
    public const string GetVersionApp = "34834465-f310-490d-a761-ca497f42ff54";
    public const string DownloadNewVersionApp = "a8056312-1c74-441f-a7f4-9ba388c5e0e1";
    public const string InstallNewVersionApp = "ce453e0f-2ee0-465c-8b30-0ef5014ce275";
    public const string PostDataToServer = "78968dbd-37af-4f47-a29a-699050a19faf";
    public const string DeleteFileFromServer = "a1adfdb6-f9f9-43f5-964e-3d900d0a5b68";
    public const string DeleteBackupFromServer = "fe282730-e286-4830-9454-c016079dcf1b";
    public const string ReadDataServiceFromAppDb = "0f4417da-1040-44dd-a14f-e40eedab7dfa";
    /// <summary>
    /// One identifier covers exceptions in general, with no matching start or end.
    /// </summary>
    public const string ExceptionOnCodes = "697c14af-22f8-42d1-8e3e-65e26df90687";
    public const string SendEmail = "130db1e0-8ca7-408e-8aa2-94d4ffa8a9e5";
    public const string StartManuallyJob = "055b607c-bed4-4ef4-8528-9a3bf8645846";
    public const string StartAutomaticallyJob = "d122719c-a35b-4e49-9410-04a05b7d9c97";
}
