using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace PribeZa
{
    public static class SelfTrackingEntitiesContextExtensions
    {
        /// <summary>
        /// Keeps on the entity's tracker the key of each entity that it references, as the
        /// context's state manager holds it. An entity that the context doesn't track, or that
        /// references no other entity, stores nothing.
        /// </summary>
        public static void StoreReferenceKeyValues(this ObjectContext context, IObjectWithChangeTracker entity)
        {
            ObjectStateEntry entry;
            if (!context.ObjectStateManager.TryGetObjectStateEntry(entity, out entry))
            {
                return;
            }
            foreach (IRelatedEnd relatedEnd in entry.RelationshipManager.GetAllRelatedEnds())
            {
                EntityReference reference = relatedEnd as EntityReference;
                if (reference != null && reference.EntityKey != null)
                {
                    entity.ChangeTracker.ReferenceKeyValues[relatedEnd.RelationshipName + "." + relatedEnd.TargetRoleName] = reference.EntityKey;
                }
            }
        }
    }
}
