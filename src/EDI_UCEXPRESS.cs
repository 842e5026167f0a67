/*
 * Holds one scan or tracking record as a serialisable data contract with built-in change tracking.
 * Setters store a value only when it differs from the current one, then mark the tracker Modified
 * unless it is Added or Deleted, and raise PropertyChanged. EventGuid is the key and cannot change
 * on a tracked object that is not Added. The ObjectChangeTracker is created lazily, serialised
 * with the record, and enabled once deserialisation completes.
 */
namespace PribeZa
{
    /// <summary>
    /// IsReference=true keeps object identity when serialising: a record referenced twice is
    /// written once and restored as one instance.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class EDI_UCEXPRESS : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        /// <summary>
        /// Key field, guarded by the EventGuid setter against changes after the object is tracked.
        /// </summary>
        private global::System.Guid _eventGuid;
        private string _billCode;
        /// <summary>
        /// Nullable DateTime, so a missing event time is stored as null rather than a default date.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _eventDateTime;
        private string _scanType;
        private string _fromStation;
        private string _toStation;
        private string _currentStation;
        private string _dispatcher;
        private string _consigneeName;
        private string _c_Phone1;
        private string _memo;
        private string _fLAG;
        private global::System.Nullable<global::System.DateTime> _transactionDate;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid EventGuid
        {
            get
            {
                return _eventGuid;
            }
            set
            {
                // Equality is checked before the guard, so writing the same key back is always
                // allowed.
                if (_eventGuid != value)
                {
                    // Throws when tracking is on and the state is Unchanged, Modified or Deleted.
                    // New, Added objects may still get their key assigned.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'EventGuid' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eventGuid = value;
                    OnPropertyChanged("EventGuid");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BillCode
        {
            get
            {
                return _billCode;
            }
            set
            {
                // String comparison is by content, so re-assigning an equal bill code neither
                // marks the record Modified nor raises an event.
                if (_billCode != value)
                {
                    _billCode = value;
                    OnPropertyChanged("BillCode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EventDateTime
        {
            get
            {
                return _eventDateTime;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a value with the same
                // ticks but a different Kind is treated as unchanged. Null against a value counts
                // as a change.
                if (_eventDateTime != value)
                {
                    _eventDateTime = value;
                    // Example: the tracker is Unchanged and EventDateTime goes from null to a
                    // date. The state becomes Modified and PropertyChanged reports
                    // "EventDateTime".
                    OnPropertyChanged("EventDateTime");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                if (_scanType != value)
                {
                    _scanType = value;
                    OnPropertyChanged("ScanType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FromStation
        {
            get
            {
                return _fromStation;
            }
            set
            {
                if (_fromStation != value)
                {
                    _fromStation = value;
                    OnPropertyChanged("FromStation");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ToStation
        {
            get
            {
                return _toStation;
            }
            set
            {
                if (_toStation != value)
                {
                    _toStation = value;
                    OnPropertyChanged("ToStation");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentStation
        {
            get
            {
                return _currentStation;
            }
            set
            {
                if (_currentStation != value)
                {
                    _currentStation = value;
                    OnPropertyChanged("CurrentStation");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dispatcher
        {
            get
            {
                return _dispatcher;
            }
            set
            {
                if (_dispatcher != value)
                {
                    _dispatcher = value;
                    OnPropertyChanged("Dispatcher");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ConsigneeName
        {
            get
            {
                return _consigneeName;
            }
            set
            {
                if (_consigneeName != value)
                {
                    _consigneeName = value;
                    OnPropertyChanged("ConsigneeName");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string C_Phone1
        {
            get
            {
                return _c_Phone1;
            }
            set
            {
                if (_c_Phone1 != value)
                {
                    _c_Phone1 = value;
                    OnPropertyChanged("C_Phone1");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Memo
        {
            get
            {
                return _memo;
            }
            set
            {
                if (_memo != value)
                {
                    _memo = value;
                    OnPropertyChanged("Memo");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FLAG
        {
            get
            {
                return _fLAG;
            }
            set
            {
                if (_fLAG != value)
                {
                    _fLAG = value;
                    OnPropertyChanged("FLAG");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                // Uses the same lifted nullable comparison as EventDateTime: two nulls are equal,
                // so clearing an already-null date does nothing.
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }

        /// <summary>
        /// Every scalar setter funnels through here after storing its new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Leaving Added and Deleted unchanged keeps a pending insert or delete from turning
            // into an update. Other states become Modified.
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
        /// Notifies listeners but leaves the tracker state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation: subscribers must cast to INotifyPropertyChanged to
        /// attach.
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialised as a data member, so the change state crosses the wire with the record.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means reading ChangeTracker never returns null. Each new tracker
                // is hooked to the deletion handler.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing the old tracker first keeps a replaced tracker from triggering
                // this record's deletion handling.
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
        /// Reacts only to a move to Deleted, by clearing the navigation properties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set for the span between the serializer's OnDeserializing and OnDeserialized callbacks.
        /// </summary>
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
            // Tracking is enabled only after every member is restored. Later key changes on a
            // non-Added record then throw.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Has no body here. It is the virtual point where derived classes drop related objects on
        /// deletion.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }
    }
}
