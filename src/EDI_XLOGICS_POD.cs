/*
 * Holds one proof-of-delivery entry, which includes a binary payload and its format text, as a
 * serialisable data contract with change tracking. Each setter writes a value only when it
 * differs, then marks the tracker Modified unless it is Added or Deleted, and raises
 * PropertyChanged. EventPODGuid is the key and is guarded against change once the object is
 * tracked and not Added. EventGuid is an ordinary nullable property without that guard.
 */
namespace PribeZa
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class EDI_XLOGICS_POD : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        /// <summary>
        /// Key field, protected by the EventPODGuid setter.
        /// </summary>
        private global::System.Guid _eventPODGuid;
        private string _identCode;
        /// <summary>
        /// Holds the payload bytes as assigned. The array reference itself is stored.
        /// </summary>
        private byte[] _data;
        private string _format;
        private string _imageIdentifier;
        private global::System.Nullable<int> _parcelId;
        private global::System.Nullable<int> _shipmentId;
        private global::System.Nullable<int> _status;
        private global::System.Nullable<global::System.Guid> _eventGuid;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid EventPODGuid
        {
            get
            {
                return _eventPODGuid;
            }
            set
            {
                if (_eventPODGuid != value)
                {
                    // A tracked object may change its key only while Added. Otherwise the
                    // exception fires before any field or state is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'EventPODGuid' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eventPODGuid = value;
                    OnPropertyChanged("EventPODGuid");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentCode
        {
            get
            {
                return _identCode;
            }
            set
            {
                if (_identCode != value)
                {
                    _identCode = value;
                    OnPropertyChanged("IdentCode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                // Arrays compare by reference here. Editing bytes inside the current array raises
                // nothing and leaves the state alone. Assigning a different array with identical
                // bytes counts as a change.
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                if (_format != value)
                {
                    _format = value;
                    OnPropertyChanged("Format");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageIdentifier
        {
            get
            {
                return _imageIdentifier;
            }
            set
            {
                if (_imageIdentifier != value)
                {
                    _imageIdentifier = value;
                    OnPropertyChanged("ImageIdentifier");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ParcelId
        {
            get
            {
                return _parcelId;
            }
            set
            {
                // Lifted int comparison: null equals null, and null against 0 is unequal, so
                // setting 0 on a null field marks the object Modified.
                if (_parcelId != value)
                {
                    _parcelId = value;
                    OnPropertyChanged("ParcelId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ShipmentId
        {
            get
            {
                return _shipmentId;
            }
            set
            {
                if (_shipmentId != value)
                {
                    _shipmentId = value;
                    OnPropertyChanged("ShipmentId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Status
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
        public global::System.Nullable<global::System.Guid> EventGuid
        {
            get
            {
                return _eventGuid;
            }
            set
            {
                // Unlike EventPODGuid this is not a key, so it can change in any tracker state. A
                // change from a value to null counts.
                if (_eventGuid != value)
                {
                    _eventGuid = value;
                    OnPropertyChanged("EventGuid");
                }
            }
        }

        /// <summary>
        /// Shared by all scalar setters. It updates the tracker state first and then notifies
        /// listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted stay as they are so a pending insert or delete is not downgraded
            // to an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the event only. Tracker state is unaffected.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialised with the entity, so its state survives a round trip.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is detached before replacement, so it can no longer drive this
                // object's deletion handling.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Only a transition to Deleted triggers clearing of navigation properties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // The getter creates a tracker if none was restored. Tracking starts only now, after
            // all members are set.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Has no body here. Derived classes override it to detach related objects when this one is
        /// deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }
    }
}
