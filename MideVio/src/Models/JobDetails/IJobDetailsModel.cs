namespace MideVio.Models.JobDetails
{
    public interface IJobDetailsModel
    {
    }
}
