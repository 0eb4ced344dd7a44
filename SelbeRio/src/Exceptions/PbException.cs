/*
 * Exception type that adds an optional Details string, which callers here fill with class and
 * method names.
 */
using System;

namespace SelbeRio.Exceptions;

public class PbException : Exception
{
    public string? Details { set; get; }

    public PbException(string message) : base(message)
    {
    }

    public PbException(string message, string details) : base(message)
    {
        Details = details;
    }
}
