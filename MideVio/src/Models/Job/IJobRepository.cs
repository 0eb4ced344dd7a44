using MideVio.Models.DTO.Job;

namespace MideVio.Models.Job
{
    /// <summary>
    /// Storage contract for scheduled jobs and their execution records. Reads return DTOs, never
    /// tracked entities.
    /// </summary>
    public interface IJobRepository
    {
        /// <summary>
        /// این متد برای بازیابی جاب ها می باشد
        /// </summary>
        Task<IEnumerable<GetJobDto>> GetAllAsync();

        /// <summary>
        /// این متد برای بازیابی تمامی جاب های اجرا شده می باشد
        /// </summary>
        Task<List<GetJobExecuteDto>> GetAllJobExecuteAsync();

        /// <summary>
        /// این متد برای بازیابی جاب اجرا شده می باشد
        /// </summary>
        Task<GetJobExecuteDto> GetJobExecuteAsync(int id);

        /// <summary>
        /// این متد برای اینکه فقط جاب هایی که از نوع بک آپ مجزا هستند برگردانده شوند
        /// </summary>
        /// <returns></returns>
        Task<List<GetJobForDeleteBackupDto>> GetAllForDeleteBackupAsync();

        /// <summary>
        /// این متد برای بازیابی جزئیات جاب مورد نظر برای حذف می باشد
        /// </summary>
        /// <param name="id"></param>
        Task<IEnumerable<DeleteJobsDto>> GetByValueForDeleteAsync(int id);

        /// <summary>
        /// این متد برای بازیابی جزئیات جاب مورد نظر برای فعال یا غیر فعال کردن جاب می باشد
        /// </summary>
        /// <param name="id"></param>
        Task<IEnumerable<ActivationJobsDto>> GetByValueForActivationAsync(int id);

        /// <summary>
        /// این متد برای افزودن جاب به بانک اطلاعاتی می باشد
        /// </summary>
        /// <param name="addIncrementalJob">If (addIncrementalJob == true) => addIncrementalJob = true; else addIncrementalJob = false;</param>
        Task<int> AddAsync(JobDto jobDto, bool addIncrementalJob = false);

        /// <summary>
        /// این متد برای ویرایش جاب می باشد
        /// </summary>
        /// <param name="updateIncrementalJob">If (updateIncrementalJob == true) => updateIncrementalJob = true; else updateIncrementalJob = false;</param>
        Task<bool> UpdateAsync(JobDto jobDto, bool updateIncrementalJob = false);

        /// <summary>
        /// Takes the value built by SetDataOnJob in the job model, which pairs the executed job
        /// with its file list and execution type.
        /// </summary>
        Task<bool> UpdateJobExecuteAsync(UpdateJobExecuteDto updateJobExecuteDto);

        /// <summary>
        /// این متد برای حذف جاب می باشد
        /// </summary>
        Task<bool> DeleteAsync(int id, string dateOfLastModifiedJob);

        /// <summary>
        /// این متد برای فعال یا غیر فعال کردن جاب می باشد
        /// </summary>
        Task<bool> ActivationAsync(ActivationJobsDto activationJob);

        /// <summary>
        /// این متد برای بازیابی اطلاعات جاب برای بررسی اینکه اولین اجرا است یا خیر قبل از اجرا کردن جاب می باشد
        /// </summary>
        /// <param name="jobId"></param>
        Task<JobDto> GetByValueAsync(int jobId);

        /// <summary>
        /// این متد برای بازیابی جاب مرتبط با ارسال به سرور می باشد
        /// </summary>
        Task<int?> GetSubsetJobIdAsync(int jobId);

        /// <summary>
        /// این متد برای بازیابی جاب های ارسال به سرور فعال می باشد
        /// </summary>
        Task<List<GetJobsForSendToServerDto>> GetAllJobForSendToServerAsync();
    }
}
