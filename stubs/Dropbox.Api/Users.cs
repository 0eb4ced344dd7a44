// Stand-in for Dropbox.Api.Users (space usage) of the Dropbox.Api library. Used space is the size of
// the files below the local folder that plays the account (DROPBOX_STUB_ROOT, see DropboxClient.cs);
// the allocation is that size plus the free space of the drive holding the folder.

namespace Dropbox.Api.Users
{
    public class IndividualSpaceAllocation
    {
        public ulong Allocated { get; set; }
    }

    public class TeamSpaceAllocation
    {
        public ulong Allocated { get; set; }
    }

    public abstract class SpaceAllocation
    {
        public sealed class Individual : SpaceAllocation
        {
            public Individual(IndividualSpaceAllocation value)
            {
                Value = value;
            }

            public IndividualSpaceAllocation Value { get; }
        }

        public sealed class Team : SpaceAllocation
        {
            public Team(TeamSpaceAllocation value)
            {
                Value = value;
            }

            public TeamSpaceAllocation Value { get; }
        }
    }

    public class SpaceUsage
    {
        public ulong Used { get; set; }
        public SpaceAllocation Allocation { get; set; }
    }

    public class UsersUserRoutes
    {
        private readonly string _root;

        internal UsersUserRoutes(string root)
        {
            _root = root;
        }

        public Task<SpaceUsage> GetSpaceUsageAsync()
        {
            var used = (ulong)Directory.EnumerateFiles(_root, "*", SearchOption.AllDirectories)
                .Sum(file => new FileInfo(file).Length);
            var free = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(_root))!).AvailableFreeSpace;
            return Task.FromResult(new SpaceUsage
            {
                Used = used,
                Allocation = new SpaceAllocation.Individual(new IndividualSpaceAllocation { Allocated = used + free })
            });
        }
    }
}
