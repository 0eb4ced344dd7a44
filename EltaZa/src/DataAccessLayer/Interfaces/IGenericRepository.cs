using System.Linq.Expressions;

namespace EltaZa.DataAccessLayer.Interfaces;

/// <summary>
/// The operations every repository of the unit of work offers on its entity.
/// </summary>
public interface IGenericRepository<TEntity> where TEntity : class
{
    Task<IEnumerable<TEntity>> GetAsync(Expression<Func<TEntity, bool>>? filter = null,
        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>>? orderBy = null,
        string includeProperties = "");
    Task<TEntity?> GetByIdAsync(object id);
    Task InsertAsync(TEntity entity);
    Task InsertWithCheckExistingAsync(TEntity entity, Expression<Func<TEntity, bool>> existingPredicate);
    void Update(TEntity entity);
    void Delete(object id);
    Task DeleteAll();
}
