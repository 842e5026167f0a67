/*
 * Defines an event record that serialises as a data contract, raises change notifications and
 * keeps its own change state in an attached ObjectChangeTracker. Every property setter follows the
 * same path: it compares the new value with the stored one, stores it only if it differs, then
 * calls OnPropertyChanged. That call marks the tracker Modified unless the object is Added or
 * Deleted, and then raises PropertyChanged. EventGUID is the key, and its setter refuses changes
 * while tracking is on and the object is not Added. Tracking is switched on once deserialisation
 * has finished.
 */
namespace PribeZa
{
    /// <summary>
    /// IsReference=true makes DataContractSerializer write object ids and references, so an
    /// instance that appears twice in a graph is written once and comes back as one shared object.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class EDI_AAE_DETAIL : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        /// <summary>
        /// The date, time and event values are held as raw strings. Nothing in this class parses,
        /// trims or validates them.
        /// </summary>
        private string _eventDateTime;
        private string _eventDate;
        private string _time;
        private string _location;
        private string _status;
        private string _eventType;
        /// <summary>
        /// Backing field for the key. Outside deserialisation it changes only through the guarded
        /// EventGUID setter.
        /// </summary>
        private global::System.Guid _eventGUID;
        private string _eventSource;
        private string _deliveryADAs;
        private string _aSNs;
        private string _deliveryATLs;
        private string _deliveries;
        private string _fMManifests;
        private string _heldAtBases;
        private string _incomings;
        private string _outgoings;
        private string _pickups;
        private string _transfers;
        private string _cubeAndWeighs;
        private string _newFullManifests;
        /// <summary>
        /// A nullable Guid that is separate from the key, so its setter has no state guard. Null is
        /// a valid stored value.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _gUID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventDateTime
        {
            get
            {
                return _eventDateTime;
            }
            set
            {
                // String != compares content, so assigning text equal to the stored value does
                // nothing: no Modified state and no event. Null and the empty string count as
                // different, so switching between them is a change.
                if (_eventDateTime != value)
                {
                    _eventDateTime = value;
                    // Example: the tracker is Unchanged and EventDateTime goes from "A" to "B".
                    // The tracker becomes Modified and PropertyChanged fires with "EventDateTime".
                    // Assigning "B" again fires nothing.
                    OnPropertyChanged("EventDateTime");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventDate
        {
            get
            {
                return _eventDate;
            }
            set
            {
                if (_eventDate != value)
                {
                    _eventDate = value;
                    OnPropertyChanged("EventDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Time
        {
            get
            {
                return _time;
            }
            set
            {
                if (_time != value)
                {
                    _time = value;
                    OnPropertyChanged("Time");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (_location != value)
                {
                    _location = value;
                    OnPropertyChanged("Location");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                if (_eventType != value)
                {
                    _eventType = value;
                    OnPropertyChanged("EventType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid EventGUID
        {
            get
            {
                return _eventGUID;
            }
            set
            {
                // The equality check comes first, so assigning the current key value never throws,
                // even on a tracked, unchanged object.
                if (_eventGUID != value)
                {
                    // The key may change only when tracking is off or the object is still Added.
                    // Example: tracking on, state Unchanged, new Guid assigned: the exception is
                    // thrown before the field is written, so neither the value nor the tracker
                    // state changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'EventGUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eventGUID = value;
                    OnPropertyChanged("EventGUID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSource
        {
            get
            {
                return _eventSource;
            }
            set
            {
                if (_eventSource != value)
                {
                    _eventSource = value;
                    OnPropertyChanged("EventSource");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryADAs
        {
            get
            {
                return _deliveryADAs;
            }
            set
            {
                // Like the other list-like text properties, this stores whatever string it is
                // given and leaves its format to the caller.
                if (_deliveryADAs != value)
                {
                    _deliveryADAs = value;
                    OnPropertyChanged("DeliveryADAs");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ASNs
        {
            get
            {
                return _aSNs;
            }
            set
            {
                if (_aSNs != value)
                {
                    _aSNs = value;
                    OnPropertyChanged("ASNs");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryATLs
        {
            get
            {
                return _deliveryATLs;
            }
            set
            {
                if (_deliveryATLs != value)
                {
                    _deliveryATLs = value;
                    OnPropertyChanged("DeliveryATLs");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Deliveries
        {
            get
            {
                return _deliveries;
            }
            set
            {
                if (_deliveries != value)
                {
                    _deliveries = value;
                    OnPropertyChanged("Deliveries");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FMManifests
        {
            get
            {
                return _fMManifests;
            }
            set
            {
                if (_fMManifests != value)
                {
                    _fMManifests = value;
                    OnPropertyChanged("FMManifests");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HeldAtBases
        {
            get
            {
                return _heldAtBases;
            }
            set
            {
                if (_heldAtBases != value)
                {
                    _heldAtBases = value;
                    OnPropertyChanged("HeldAtBases");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Incomings
        {
            get
            {
                return _incomings;
            }
            set
            {
                if (_incomings != value)
                {
                    _incomings = value;
                    OnPropertyChanged("Incomings");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Outgoings
        {
            get
            {
                return _outgoings;
            }
            set
            {
                if (_outgoings != value)
                {
                    _outgoings = value;
                    OnPropertyChanged("Outgoings");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Pickups
        {
            get
            {
                return _pickups;
            }
            set
            {
                if (_pickups != value)
                {
                    _pickups = value;
                    OnPropertyChanged("Pickups");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Transfers
        {
            get
            {
                return _transfers;
            }
            set
            {
                if (_transfers != value)
                {
                    _transfers = value;
                    OnPropertyChanged("Transfers");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CubeAndWeighs
        {
            get
            {
                return _cubeAndWeighs;
            }
            set
            {
                if (_cubeAndWeighs != value)
                {
                    _cubeAndWeighs = value;
                    OnPropertyChanged("CubeAndWeighs");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NewFullManifests
        {
            get
            {
                return _newFullManifests;
            }
            set
            {
                if (_newFullManifests != value)
                {
                    _newFullManifests = value;
                    OnPropertyChanged("NewFullManifests");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> GUID
        {
            get
            {
                return _gUID;
            }
            set
            {
                // Nullable comparison is lifted: two nulls are equal, and null against any Guid is
                // unequal. Clearing a set value to null therefore counts as a change and marks the
                // object Modified.
                if (_gUID != value)
                {
                    _gUID = value;
                    OnPropertyChanged("GUID");
                }
            }
        }

        /// <summary>
        /// Shared by every scalar setter. It keeps the tracker state in step with edits and then
        /// notifies listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone. If they became Modified, a pending insert or
            // delete would turn into an update. Every other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, and only the state update above takes
            // effect.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching the tracker state. It is for changes that should
        /// not themselves mark this object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so handlers can attach only through an INotifyPropertyChanged
        /// reference to the object.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        /// <summary>
        /// Backing delegate that holds the subscribers added through the interface event above.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Marked as a data member, so the tracker and its state are serialised with the entity and
        /// restored with it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first read, so callers never get null from this getter. The
                // new tracker is wired to the deletion handler straight away.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker before replacing it stops a discarded tracker
                // from calling back into this object.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null may be assigned. The next read of the getter then creates and wires a new
                // tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Runs while the tracker's state is changing. Only a move to Deleted has an effect, which
        /// is to clear the navigation properties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Derived code can
        /// check it to tell serializer-driven assignments from ordinary ones.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// The serializer calls this after every member has been restored.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after all values are in place. The getter supplies a
            // tracker if none was deserialised. From here on, the key guard in the EventGUID
            // setter applies.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Called when the object moves to Deleted. It has no body here, and derived classes can
        /// override it to release related objects.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }
    }
}
