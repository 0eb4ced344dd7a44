// Stand-in for the Dropbox.Api client library (DropboxClient, ApiException<T>), which no package
// registry serves. It holds only the members EltaZa calls. A local folder plays the Dropbox account:
// the environment variable DROPBOX_STUB_ROOT names it; when unset, <temp>/DropboxStub is used.
// Dropbox paths ("/a/b.txt") map to files below that folder.

namespace Dropbox.Api
{
    public class DropboxClient : IDisposable
    {
        public const string RootVariable = "DROPBOX_STUB_ROOT";

        public DropboxClient(string oauth2AccessToken)
        {
            var root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Path.GetTempPath(), "DropboxStub");
            }

            Directory.CreateDirectory(root);
            Files = new Files.FilesUserRoutes(root);
            Users = new Users.UsersUserRoutes(root);
        }

        public Files.FilesUserRoutes Files { get; }

        public Users.UsersUserRoutes Users { get; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Raised by a route with the route's typed error.
    /// </summary>
    public class ApiException<TError> : Exception
    {
        public ApiException(TError errorResponse, string message) : base(message)
        {
            ErrorResponse = errorResponse;
        }

        public TError ErrorResponse { get; }
    }
}
