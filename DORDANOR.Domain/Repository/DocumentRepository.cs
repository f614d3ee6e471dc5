/*
 * Wraps the Documents set of a shared context for queries, adds and deletes; changes are written
 * only when that context saves.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class DocumentRepository : IRepository<Document>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public DocumentRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Document> Items
        {
            get { return _entities.Documents; }
        }

        public void Add(Document item)
        {
            _entities.Documents.AddObject(item);
        }

        public void Delete(Document item)
        {
            // When the content was never loaded, a stub keyed by the same DocID is attached so the
            // context tracks the related content row as the document is deleted.
            if (!item.DocumentContentReference.IsLoaded)
                _entities.DocumentContents.Attach(new DocumentContent { DocID = item.DocID });
            _entities.Documents.DeleteObject(item);
        }
    }
}
