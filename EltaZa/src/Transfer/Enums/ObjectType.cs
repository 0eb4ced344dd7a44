/*
 * Kinds of filesystem object: file, directory, link, or an Unknown value.
 */
namespace EltaZa.Transfer.Enums;

public enum ObjectType
{
    File,
    Directory,
    Link,
    Unknown
}
