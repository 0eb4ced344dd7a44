using MideVio.Models.Base;

namespace MideVio.Models.CreateKey
{
    /// <summary>
    /// The key wizard needs only the crypto and e-mail members of the base model.
    /// </summary>
    public interface ICreateKeyModel : IBaseModel
    {
    }
}
