/*
 * Chooses whether a folder scan covers only its top level or all subfolders.
 */
namespace MideVio.Enums;

public enum StateFileFromFolder
{
    TopDirectoryOnly,
    AllDirectories
}
