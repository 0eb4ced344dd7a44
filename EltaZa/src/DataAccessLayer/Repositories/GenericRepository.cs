using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;

namespace EltaZa.DataAccessLayer.Repositories;

/// <summary>
/// Reads and writes one entity type on the context of the unit of work. Writes only take effect
/// when the unit of work saves.
/// </summary>
public class GenericRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
{
    protected readonly PbDbContext Context;
    protected readonly DbSet<TEntity> DbSet;

    public GenericRepository(PbDbContext context)
    {
        Context = context;
        DbSet = context.Set<TEntity>();
    }

    /// <summary>
    /// includeProperties is a comma-separated list of navigation paths, e.g. "Job,Job.Source".
    /// </summary>
    public virtual async Task<IEnumerable<TEntity>> GetAsync(Expression<Func<TEntity, bool>>? filter = null,
        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>>? orderBy = null,
        string includeProperties = "")
    {
        IQueryable<TEntity> query = DbSet;
        if (filter != null)
        {
            query = query.Where(filter);
        }
        foreach (var includeProperty in includeProperties.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            query = query.Include(includeProperty.Trim());
        }
        if (orderBy != null)
        {
            return await orderBy(query).ToListAsync();
        }
        return await query.ToListAsync();
    }

    public virtual async Task<TEntity?> GetByIdAsync(object id)
    {
        return await DbSet.FindAsync(ToKeyType(id));
    }

    public virtual async Task InsertAsync(TEntity entity)
    {
        await DbSet.AddAsync(entity);
    }

    /// <summary>
    /// Adds the entity only when no stored row matches existingPredicate.
    /// </summary>
    public virtual async Task InsertWithCheckExistingAsync(TEntity entity, Expression<Func<TEntity, bool>> existingPredicate)
    {
        if (!await DbSet.AnyAsync(existingPredicate))
        {
            await DbSet.AddAsync(entity);
        }
    }

    public virtual void Update(TEntity entity)
    {
        DbSet.Attach(entity);
        Context.Entry(entity).State = EntityState.Modified;
    }

    public virtual void Delete(object id)
    {
        var entity = DbSet.Find(ToKeyType(id));
        if (entity != null)
        {
            DbSet.Remove(entity);
        }
    }

    public virtual async Task DeleteAll()
    {
        DbSet.RemoveRange(await DbSet.ToListAsync());
    }

    /// <summary>
    /// Callers pass ids of a wider numeric type than the key (e.g. a long for a short key); Find
    /// needs the key's own type.
    /// </summary>
    private object ToKeyType(object id)
    {
        var keyType = Context.Model.FindEntityType(typeof(TEntity)).FindPrimaryKey().Properties[0].ClrType;
        return Convert.ChangeType(id, keyType);
    }
}
