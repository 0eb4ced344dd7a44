/*
 * Selects whether a delete call targets a file or a directory.
 */
namespace EltaZa.Transfer.Enums
{
    public enum DeleteAction
    {
        DeleteFile,
        DeleteDirectory,
    }
}
