
/*
 * Empty model class implementing IJobDetailsModel; it declares no members.
 */
namespace MideVio.Models.JobDetails
{
    public class JobDetailsModel : IJobDetailsModel
    {
    }
}
