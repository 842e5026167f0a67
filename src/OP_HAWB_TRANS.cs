/*
 * Holds one transaction row as a serializable entity whose setters notify listeners and push its
 * ObjectChangeTracker toward Modified. Each setter compares the old and new values and does
 * nothing when they are equal. Otherwise it stores the value and calls OnPropertyChanged, which
 * updates the tracker state before raising PropertyChanged. Five key properties also refuse
 * changes once tracking is on and the object is not in Added. The tracker is created lazily, is
 * carried through serialization and has tracking switched on after deserialization, and a tracker
 * move to Deleted triggers ClearNavigationProperties.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;
using System.ComponentModel;

namespace PribeZa
{
    /// <summary>
    /// IsReference keeps object identity in the serialized graph: an instance reachable twice is
    /// written once and later occurrences point back to it, which also lets cyclic graphs
    /// serialize.
    /// </summary>
    [DataContract(IsReference = true)]
    public class OP_HAWB_TRANS : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
        [DataMember]
        public string HAWB_NO
        {
            get { return _hAWB_NO; }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // skips both the key guard and the notification.
                if (_hAWB_NO != value)
                {
                    // Key guard shared by HAWB_NO, CHECKPOINT_CODE, COMPANY_CODE, STATION_CODE and
                    // BATCH_NO. For example, an instance deserialized as Unchanged has tracking
                    // enabled by OnDeserializedMethod, so assigning a different HAWB_NO throws. A
                    // freshly constructed instance, or one in Added, accepts the new value.
                    // Reading ChangeTracker here creates a tracker if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'HAWB_NO' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written only after the guard passes, so a rejected change
                    // leaves the old key value in place.
                    _hAWB_NO = value;
                    // Raised after the store so listeners read the new value; it also turns an
                    // Unchanged object into Modified.
                    OnPropertyChanged("HAWB_NO");
                }
            }
        }
        /// <summary>
        /// Only the setter writes this field, so every change to it passes the key guard.
        /// </summary>
        private string _hAWB_NO;
    
        [DataMember]
        public string CHECKPOINT_CODE
        {
            get { return _cHECKPOINT_CODE; }
            set
            {
                if (_cHECKPOINT_CODE != value)
                {
                    // Same key guard as HAWB_NO; this column counts as part of the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CHECKPOINT_CODE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cHECKPOINT_CODE = value;
                    OnPropertyChanged("CHECKPOINT_CODE");
                }
            }
        }
        private string _cHECKPOINT_CODE;
    
        [DataMember]
        public string COMPANY_CODE
        {
            get { return _cOMPANY_CODE; }
            set
            {
                if (_cOMPANY_CODE != value)
                {
                    // Key column guard, identical in rule to HAWB_NO.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'COMPANY_CODE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cOMPANY_CODE = value;
                    OnPropertyChanged("COMPANY_CODE");
                }
            }
        }
        private string _cOMPANY_CODE;
    
        [DataMember]
        public string STATION_CODE
        {
            get { return _sTATION_CODE; }
            set
            {
                if (_sTATION_CODE != value)
                {
                    // Key column guard; throws unless tracking is off or the state is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'STATION_CODE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sTATION_CODE = value;
                    OnPropertyChanged("STATION_CODE");
                }
            }
        }
        private string _sTATION_CODE;
    
        [DataMember]
        public string BATCH_NO
        {
            get { return _bATCH_NO; }
            set
            {
                if (_bATCH_NO != value)
                {
                    // Last of the five guarded key columns.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'BATCH_NO' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _bATCH_NO = value;
                    OnPropertyChanged("BATCH_NO");
                }
            }
        }
        private string _bATCH_NO;
    
        [DataMember]
        public string CUSTOMER_CODE
        {
            get { return _cUSTOMER_CODE; }
            set
            {
                // From here on, columns have no key guard: they can change in any state, and each
                // real change still goes through OnPropertyChanged.
                if (_cUSTOMER_CODE != value)
                {
                    _cUSTOMER_CODE = value;
                    OnPropertyChanged("CUSTOMER_CODE");
                }
            }
        }
        private string _cUSTOMER_CODE;
    
        [DataMember]
        public string MANIFEST_NO
        {
            get { return _mANIFEST_NO; }
            set
            {
                if (_mANIFEST_NO != value)
                {
                    _mANIFEST_NO = value;
                    OnPropertyChanged("MANIFEST_NO");
                }
            }
        }
        private string _mANIFEST_NO;
    
        [DataMember]
        public string MAWB_NO
        {
            get { return _mAWB_NO; }
            set
            {
                if (_mAWB_NO != value)
                {
                    _mAWB_NO = value;
                    OnPropertyChanged("MAWB_NO");
                }
            }
        }
        private string _mAWB_NO;
    
        [DataMember]
        public string GAWB_NO
        {
            get { return _gAWB_NO; }
            set
            {
                if (_gAWB_NO != value)
                {
                    _gAWB_NO = value;
                    OnPropertyChanged("GAWB_NO");
                }
            }
        }
        private string _gAWB_NO;
    
        [DataMember]
        public Nullable<global::System.DateTime> TRANS_DATETIME
        {
            get { return _tRANS_DATETIME; }
            set
            {
                // Lifted Nullable comparison: null replacing null counts as equal and is skipped,
                // while null to a value, or a value to null, counts as a change.
                if (_tRANS_DATETIME != value)
                {
                    _tRANS_DATETIME = value;
                    OnPropertyChanged("TRANS_DATETIME");
                }
            }
        }
        private Nullable<global::System.DateTime> _tRANS_DATETIME;
    
        [DataMember]
        public string ORIGIN_STATION_CODE
        {
            get { return _oRIGIN_STATION_CODE; }
            set
            {
                if (_oRIGIN_STATION_CODE != value)
                {
                    _oRIGIN_STATION_CODE = value;
                    OnPropertyChanged("ORIGIN_STATION_CODE");
                }
            }
        }
        private string _oRIGIN_STATION_CODE;
    
        [DataMember]
        public string DEST_STATION_CODE
        {
            get { return _dEST_STATION_CODE; }
            set
            {
                if (_dEST_STATION_CODE != value)
                {
                    _dEST_STATION_CODE = value;
                    OnPropertyChanged("DEST_STATION_CODE");
                }
            }
        }
        private string _dEST_STATION_CODE;
    
        [DataMember]
        public string ORIGIN_COUNTRY_CODE
        {
            get { return _oRIGIN_COUNTRY_CODE; }
            set
            {
                if (_oRIGIN_COUNTRY_CODE != value)
                {
                    _oRIGIN_COUNTRY_CODE = value;
                    OnPropertyChanged("ORIGIN_COUNTRY_CODE");
                }
            }
        }
        private string _oRIGIN_COUNTRY_CODE;
    
        [DataMember]
        public string DEST_COUNTRY_CODE
        {
            get { return _dEST_COUNTRY_CODE; }
            set
            {
                if (_dEST_COUNTRY_CODE != value)
                {
                    _dEST_COUNTRY_CODE = value;
                    OnPropertyChanged("DEST_COUNTRY_CODE");
                }
            }
        }
        private string _dEST_COUNTRY_CODE;
    
        [DataMember]
        public string TOS_MODE
        {
            get { return _tOS_MODE; }
            set
            {
                if (_tOS_MODE != value)
                {
                    _tOS_MODE = value;
                    OnPropertyChanged("TOS_MODE");
                }
            }
        }
        private string _tOS_MODE;
    
        [DataMember]
        public string PACKAGE_TYPE
        {
            get { return _pACKAGE_TYPE; }
            set
            {
                if (_pACKAGE_TYPE != value)
                {
                    _pACKAGE_TYPE = value;
                    OnPropertyChanged("PACKAGE_TYPE");
                }
            }
        }
        private string _pACKAGE_TYPE;
    
        [DataMember]
        public Nullable<int> QUANTITY
        {
            get { return _qUANTITY; }
            set
            {
                // For example, going from null to 0 raises QUANTITY once, and setting 0 again
                // raises nothing.
                if (_qUANTITY != value)
                {
                    _qUANTITY = value;
                    OnPropertyChanged("QUANTITY");
                }
            }
        }
        private Nullable<int> _qUANTITY;
    
        [DataMember]
        public Nullable<decimal> WEIGHT
        {
            get { return _wEIGHT; }
            set
            {
                // Decimal equality ignores trailing zeros, so assigning 1.50 over 1.5 counts as no
                // change, and the stored scale stays as it was.
                if (_wEIGHT != value)
                {
                    _wEIGHT = value;
                    OnPropertyChanged("WEIGHT");
                }
            }
        }
        private Nullable<decimal> _wEIGHT;
    
        [DataMember]
        public string WEIGHT_MODE
        {
            get { return _wEIGHT_MODE; }
            set
            {
                if (_wEIGHT_MODE != value)
                {
                    _wEIGHT_MODE = value;
                    OnPropertyChanged("WEIGHT_MODE");
                }
            }
        }
        private string _wEIGHT_MODE;
    
        [DataMember]
        public string BAG_NO
        {
            get { return _bAG_NO; }
            set
            {
                if (_bAG_NO != value)
                {
                    _bAG_NO = value;
                    OnPropertyChanged("BAG_NO");
                }
            }
        }
        private string _bAG_NO;
    
        [DataMember]
        public string XR1
        {
            get { return _xR1; }
            set
            {
                if (_xR1 != value)
                {
                    _xR1 = value;
                    OnPropertyChanged("XR1");
                }
            }
        }
        private string _xR1;
    
        [DataMember]
        public string XR1_AGENT_CODE
        {
            get { return _xR1_AGENT_CODE; }
            set
            {
                if (_xR1_AGENT_CODE != value)
                {
                    _xR1_AGENT_CODE = value;
                    OnPropertyChanged("XR1_AGENT_CODE");
                }
            }
        }
        private string _xR1_AGENT_CODE;
    
        [DataMember]
        public string XR2
        {
            get { return _xR2; }
            set
            {
                if (_xR2 != value)
                {
                    _xR2 = value;
                    OnPropertyChanged("XR2");
                }
            }
        }
        private string _xR2;
    
        [DataMember]
        public string XR2_AGENT_CODE
        {
            get { return _xR2_AGENT_CODE; }
            set
            {
                if (_xR2_AGENT_CODE != value)
                {
                    _xR2_AGENT_CODE = value;
                    OnPropertyChanged("XR2_AGENT_CODE");
                }
            }
        }
        private string _xR2_AGENT_CODE;
    
        [DataMember]
        public string REMARKS
        {
            get { return _rEMARKS; }
            set
            {
                if (_rEMARKS != value)
                {
                    _rEMARKS = value;
                    OnPropertyChanged("REMARKS");
                }
            }
        }
        private string _rEMARKS;
    
        [DataMember]
        public string STATUS
        {
            get { return _sTATUS; }
            set
            {
                if (_sTATUS != value)
                {
                    _sTATUS = value;
                    OnPropertyChanged("STATUS");
                }
            }
        }
        private string _sTATUS;
    
        [DataMember]
        public string INSERT_TIME_ZONE_ID
        {
            get { return _iNSERT_TIME_ZONE_ID; }
            set
            {
                if (_iNSERT_TIME_ZONE_ID != value)
                {
                    _iNSERT_TIME_ZONE_ID = value;
                    OnPropertyChanged("INSERT_TIME_ZONE_ID");
                }
            }
        }
        private string _iNSERT_TIME_ZONE_ID;
    
        [DataMember]
        public string INSERT_USER_ID
        {
            get { return _iNSERT_USER_ID; }
            set
            {
                if (_iNSERT_USER_ID != value)
                {
                    _iNSERT_USER_ID = value;
                    OnPropertyChanged("INSERT_USER_ID");
                }
            }
        }
        private string _iNSERT_USER_ID;
    
        [DataMember]
        public global::System.DateTime INSERT_DATE
        {
            get { return _iNSERT_DATE; }
            set
            {
                // This property is non-nullable, so it holds DateTime.MinValue until assigned.
                // DateTime equality compares ticks and ignores Kind, so a value with the same
                // ticks but a different Kind counts as unchanged.
                if (_iNSERT_DATE != value)
                {
                    _iNSERT_DATE = value;
                    OnPropertyChanged("INSERT_DATE");
                }
            }
        }
        private global::System.DateTime _iNSERT_DATE;
    
        [DataMember]
        public string UPDATE_TIME_ZONE_ID
        {
            get { return _uPDATE_TIME_ZONE_ID; }
            set
            {
                if (_uPDATE_TIME_ZONE_ID != value)
                {
                    _uPDATE_TIME_ZONE_ID = value;
                    OnPropertyChanged("UPDATE_TIME_ZONE_ID");
                }
            }
        }
        private string _uPDATE_TIME_ZONE_ID;
    
        [DataMember]
        public string UPDATE_USER_ID
        {
            get { return _uPDATE_USER_ID; }
            set
            {
                if (_uPDATE_USER_ID != value)
                {
                    _uPDATE_USER_ID = value;
                    OnPropertyChanged("UPDATE_USER_ID");
                }
            }
        }
        private string _uPDATE_USER_ID;
    
        [DataMember]
        public global::System.DateTime UPDATE_DATE
        {
            get { return _uPDATE_DATE; }
            set
            {
                // Uses the same tick-based comparison as INSERT_DATE.
                if (_uPDATE_DATE != value)
                {
                    _uPDATE_DATE = value;
                    OnPropertyChanged("UPDATE_DATE");
                }
            }
        }
        private global::System.DateTime _uPDATE_DATE;

        #endregion

        /// <summary>
        /// Sets the tracker state before raising the event, so handlers already see the updated
        /// state. The test reads only State and does not consult ChangeTrackingEnabled.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted are left as they are. Because
            // the comparisons are exact, a combined flags value such as Added|Modified (6) matches
            // neither exception and is overwritten with Modified (4).
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the backing delegate is null, and this check keeps it from being
            // invoked.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Notifies listeners without touching ChangeTracker.State, so a navigation change on its
        /// own does not mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region ChangeTracking

        /// <summary>
        /// Implemented explicitly, so callers subscribe through an INotifyPropertyChanged
        /// reference, e.g. ((INotifyPropertyChanged)trans).PropertyChanged += handler. The handlers
        /// are kept in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Private backing delegate invoked by OnPropertyChanged and OnNavigationPropertyChanged.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Serialized along with the data, so the state travels with the object. The tracking flag
        /// does not; OnDeserializedMethod turns it on.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Creates a tracker on first read and hooks HandleObjectStateChanging to it, so
            // property access, including the key guard inside setters, never gets null.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Unhooks the outgoing tracker before hooking the incoming one, so a replaced tracker
            // can no longer trigger ClearNavigationProperties on this object. Assigning null is
            // allowed, and the next read then builds a new tracker. The serializer restores the
            // tracker through this setter.
            set
            {
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Stays null until the first read or assignment of ChangeTracker.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Acts only on a transition into Deleted and ignores every other transition.
        /// ClearNavigationProperties does nothing in this class, but derived classes can override
        /// it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// True between the two deserialization callbacks. The private setter means only they
        /// change it, while derived classes can read it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Runs before any data member is restored.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all data members, including ChangeTracker, have been restored.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Going through the getter also creates a tracker if the data carried none. From here
            // on, key setters throw unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Empty here; because it is protected virtual, a derived class can override it to run when
        /// the tracker moves to Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }
}
