/*
 * Wraps the ReminderUsers set of a shared ExtendedDORDANOREntities context as a queryable and
 * queues adds and deletes on it; nothing reaches the database until that context's SaveChanges
 * runs.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class ReminderUserRepository : IRepository<ReminderUser>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public ReminderUserRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<ReminderUser> Items
        {
            get { return _entities.ReminderUsers; }
        }

        public void Add(ReminderUser item)
        {
            _entities.ReminderUsers.AddObject(item);
        }

        public void Delete(ReminderUser item)
        {
            _entities.ReminderUsers.DeleteObject(item);
        }
    }
}
