using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Runtime.Serialization;

namespace PribeZa
{
    /// <summary>
    /// The change state that a self-tracking entity carries between layers. A new tracker is
    /// Added, with tracking off. State travels as a data member; ChangeTrackingEnabled does not,
    /// because data members are read in alphabetical order and a tracker that arrived with
    /// tracking on would make the key setters read after ChangeTracker throw. The entity's
    /// OnDeserializedMethod turns tracking on once every member is in.
    /// </summary>
    [DataContract]
    public class ObjectChangeTracker
    {
        [DataMember(Name = "State")]
        private ObjectState _objectState = ObjectState.Added;
        private bool _changeTrackingEnabled;
        [DataMember(Name = "ReferenceKeyValues")]
        private Dictionary<string, EntityKey> _referenceKeyValues;

        /// <summary>
        /// Raised with the new state before State changes.
        /// </summary>
        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        /// <summary>
        /// A change takes effect only while tracking is on. Edits made while a query or the
        /// serializer fills the entity are then not counted against it.
        /// </summary>
        public ObjectState State
        {
            get { return _objectState; }
            set
            {
                if (_changeTrackingEnabled && _objectState != value)
                {
                    if (ObjectStateChanging != null)
                    {
                        ObjectStateChanging(this, new ObjectStateChangingEventArgs { NewState = value });
                    }
                    _objectState = value;
                }
            }
        }

        public bool ChangeTrackingEnabled
        {
            get { return _changeTrackingEnabled; }
            set { _changeTrackingEnabled = value; }
        }

        /// <summary>
        /// The key values of the entity's references to other entities, by relationship and target
        /// role, as the context's state manager held them when the entity was read.
        /// </summary>
        public Dictionary<string, EntityKey> ReferenceKeyValues
        {
            get { return _referenceKeyValues ?? (_referenceKeyValues = new Dictionary<string, EntityKey>()); }
        }
    }

    public class ObjectStateChangingEventArgs : EventArgs
    {
        public ObjectState NewState { get; set; }
    }

    public static class ObjectWithChangeTrackerExtensions
    {
        /// <summary>
        /// Turns tracking on and marks the entity Unchanged.
        /// </summary>
        public static void MarkAsUnchanged(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Unchanged;
        }
    }
}
