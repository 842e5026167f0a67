/*
 * Runs one set of self-tracking checks through reflection, driven by a table naming each tracked
 * class's key properties and one ordinary property to edit. A test builds an entity, moves its
 * ChangeTracker with MarkAsUnchanged, direct State assignment and property setters, then reads the
 * resulting state, the PropertyChanged events and the calls recorded by the subclass overrides.
 * The serialization test uses the entity classes themselves and checks that state, tracking and
 * shared references survive DataContractSerializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using PribeZa;
using Xunit;

namespace PribeZa.Tests
{
    /// <summary>
    /// The self-tracking rules, run on each of the six entity classes: each has its own copy of
    /// them. The subclasses below count the calls that reach ClearNavigationProperties.
    /// </summary>
    public class SelfTrackingTests
    {
        /// <summary>
        /// Lets a test read the recorded states without knowing which of the six subclasses it
        /// holds.
        /// </summary>
        private interface IClears { List<ObjectState> StatesAtClear { get; } }
        /// <summary>
        /// Each override records the tracker's State at the moment ClearNavigationProperties is
        /// called instead of clearing anything, so a test can count the calls and see the state the
        /// entity was in.
        /// </summary>
        private class XLogics : EDI_XLOGICS, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }
        private class Yodel : EDI_YODEL, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }
        private class HawbTrans : OP_HAWB_TRANS, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }
        private class UcExpress : EDI_UCEXPRESS, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }
        private class AaeDetail : EDI_AAE_DETAIL, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }
        private class Pod : EDI_XLOGICS_POD, IClears { public List<ObjectState> StatesAtClear { get; } = new List<ObjectState>(); protected override void ClearNavigationProperties() { StatesAtClear.Add(ChangeTracker.State); } }

        /// <summary>
        /// One row of the table: Create builds a recording subclass, Keys lists every key property,
        /// Edited names a non-key property used to provoke Modified.
        /// </summary>
        private class Case
        {
            public Func<IObjectWithChangeTracker> Create;
            public string[] Keys;
            public string Edited;
        }

        private static readonly Dictionary<string, Case> Cases = new Dictionary<string, Case>
        {
            { "EDI_XLOGICS", new Case { Create = () => new XLogics(), Keys = new[] { "EventGuid" }, Edited = "IdentCode" } },
            { "EDI_YODEL", new Case { Create = () => new Yodel(), Keys = new[] { "EventGuid" }, Edited = "ParcelNo" } },
            { "OP_HAWB_TRANS", new Case { Create = () => new HawbTrans(), Keys = new[] { "HAWB_NO", "CHECKPOINT_CODE", "COMPANY_CODE", "STATION_CODE", "BATCH_NO" }, Edited = "REMARKS" } },
            { "EDI_UCEXPRESS", new Case { Create = () => new UcExpress(), Keys = new[] { "EventGuid" }, Edited = "BillCode" } },
            { "EDI_AAE_DETAIL", new Case { Create = () => new AaeDetail(), Keys = new[] { "EventGUID" }, Edited = "Location" } },
            { "EDI_XLOGICS_POD", new Case { Create = () => new Pod(), Keys = new[] { "EventPODGuid" }, Edited = "Format" } },
        };

        /// <summary>
        /// Each theory runs once per dictionary key, the class name serving as a readable case
        /// label.
        /// </summary>
        public static IEnumerable<object[]> EntityClasses = Cases.Keys.Select(name => new object[] { name });

        private static object Get(object entity, string property)
        {
            return entity.GetType().GetProperty(property).GetValue(entity);
        }

        /// <summary>
        /// Sets a new value of the property's type; a setter's own exception comes out unwrapped.
        /// </summary>
        private static object SetNew(object entity, string property)
        {
            PropertyInfo info = entity.GetType().GetProperty(property);
            // Keys and edited properties are either Guid or string here; a fresh Guid, or its
            // text, differs from the current value, so every call is a real change.
            object value = info.PropertyType == typeof(Guid) ? (object)Guid.NewGuid() : Guid.NewGuid().ToString();
            info.SetValue(entity, value, BindingFlags.DoNotWrapExceptions, null, null, null);
            return value;
        }

        [Theory]
        [MemberData(nameof(EntityClasses))]
        public void An_edit_marks_a_tracked_Unchanged_entity_Modified_while_Added_and_Deleted_stay(string entityClass)
        {
            Case entityCase = Cases[entityClass];
            IObjectWithChangeTracker entity = entityCase.Create();
            var seen = new List<Tuple<string, ObjectState>>();
            ((INotifyPropertyChanged)entity).PropertyChanged += (sender, e) => seen.Add(Tuple.Create(e.PropertyName, entity.ChangeTracker.State));

            // A new entity starts Added with tracking off, so the edit below leaves it Added.
            Assert.Equal(ObjectState.Added, entity.ChangeTracker.State);
            Assert.False(entity.ChangeTracker.ChangeTrackingEnabled);
            SetNew(entity, entityCase.Edited);
            Assert.Equal(ObjectState.Added, entity.ChangeTracker.State);

            // MarkAsUnchanged also switches tracking on, which is what lets the next edit move the
            // state to Modified.
            entity.MarkAsUnchanged();
            Assert.True(entity.ChangeTracker.ChangeTrackingEnabled);
            Assert.Equal(ObjectState.Unchanged, entity.ChangeTracker.State);
            object value = SetNew(entity, entityCase.Edited);
            Assert.Equal(ObjectState.Modified, entity.ChangeTracker.State);
            // The handler runs after the state has moved, so the last event pairs the edited
            // property with Modified.
            Assert.Equal(Tuple.Create(entityCase.Edited, ObjectState.Modified), seen.Last());

            // Assigning the value the property holds is no change.
            entity.MarkAsUnchanged();
            entity.GetType().GetProperty(entityCase.Edited).SetValue(entity, value);
            Assert.Equal(ObjectState.Unchanged, entity.ChangeTracker.State);
            // Two events: the edit while Added and the edit that made it Modified; assigning the
            // same value raised none and left the state Unchanged.
            Assert.Equal(2, seen.Count);

            // Deleted is kept on an edit just as Added was.
            entity.ChangeTracker.State = ObjectState.Deleted;
            SetNew(entity, entityCase.Edited);
            Assert.Equal(ObjectState.Deleted, entity.ChangeTracker.State);
        }

        [Theory]
        [MemberData(nameof(EntityClasses))]
        public void The_key_changes_only_while_untracked_or_Added(string entityClass)
        {
            Case entityCase = Cases[entityClass];
            foreach (string key in entityCase.Keys)
            {
                // Each key part gets a fresh entity, because every iteration ends with tracking
                // off and that key changed.
                IObjectWithChangeTracker entity = entityCase.Create();
                // With tracking on but still Added, changing the key is allowed and the state
                // stays Added.
                entity.ChangeTracker.ChangeTrackingEnabled = true;
                object added = SetNew(entity, key);
                Assert.Equal(ObjectState.Added, entity.ChangeTracker.State);

                entity.MarkAsUnchanged();
                // Once Unchanged the setter throws, and the checks after it show the old key and
                // the Unchanged state are kept.
                Assert.Throws<InvalidOperationException>(() => SetNew(entity, key));
                Assert.Equal(added, Get(entity, key));
                Assert.Equal(ObjectState.Unchanged, entity.ChangeTracker.State);

                // Turning tracking off lifts the rule, even though the state is still Unchanged.
                entity.ChangeTracker.ChangeTrackingEnabled = false;
                object untracked = SetNew(entity, key);
                Assert.Equal(untracked, Get(entity, key));
            }
        }

        [Theory]
        [MemberData(nameof(EntityClasses))]
        public void A_move_to_Deleted_reaches_ClearNavigationProperties_through_the_current_tracker(string entityClass)
        {
            IObjectWithChangeTracker entity = Cases[entityClass].Create();
            List<ObjectState> statesAtClear = ((IClears)entity).StatesAtClear;
            entity.MarkAsUnchanged();
            // Moving to Modified does not clear anything; only the move to Deleted does.
            entity.ChangeTracker.State = ObjectState.Modified;
            Assert.Empty(statesAtClear);
            entity.ChangeTracker.State = ObjectState.Deleted;
            // The call saw Modified, so ClearNavigationProperties runs before Deleted is stored.
            Assert.Equal(new[] { ObjectState.Modified }, statesAtClear);

            // A swapped tracker is heard and the old one no longer is.
            ObjectChangeTracker old = entity.ChangeTracker;
            var swapped = new ObjectChangeTracker { ChangeTrackingEnabled = true };
            entity.GetType().GetProperty("ChangeTracker").SetValue(entity, swapped);
            // The old tracker is no longer listened to: moving it to Deleted records nothing.
            old.State = ObjectState.Unchanged;
            old.State = ObjectState.Deleted;
            Assert.Single(statesAtClear);
            swapped.State = ObjectState.Deleted;
            // A new ObjectChangeTracker starts Added, and that is the state the override sees when
            // the swapped tracker moves to Deleted.
            Assert.Equal(new[] { ObjectState.Modified, ObjectState.Added }, statesAtClear);

            // While tracking is off the state stays as it is.
            swapped.ChangeTrackingEnabled = false;
            swapped.State = ObjectState.Unchanged;
            Assert.Equal(ObjectState.Deleted, swapped.State);
        }

        [Theory]
        [MemberData(nameof(EntityClasses))]
        public void A_DataContractSerializer_round_trip_keeps_values_State_and_shared_references(string entityClass)
        {
            Case entityCase = Cases[entityClass];
            // BaseType gives the entity class itself, so the serializer sees the data-contract
            // type rather than the test subclass.
            Type type = entityCase.Create().GetType().BaseType;
            var sent = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            // One entity per state: the Added one skips MarkAsUnchanged, the Modified one gets a
            // second edit after it.
            foreach (ObjectState state in new[] { ObjectState.Unchanged, ObjectState.Modified, ObjectState.Added })
            {
                var entity = (IObjectWithChangeTracker)Activator.CreateInstance(type);
                SetNew(entity, entityCase.Keys[0]);
                SetNew(entity, entityCase.Edited);
                if (state != ObjectState.Added)
                {
                    entity.MarkAsUnchanged();
                }
                if (state == ObjectState.Modified)
                {
                    SetNew(entity, entityCase.Edited);
                }
                sent.Add(entity);
            }
            // The first entity appears twice in the list, so the round trip must preserve a shared
            // reference, checked by Assert.Same below.
            sent.Add(sent[0]);

            var serializer = new DataContractSerializer(sent.GetType());
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            stream.Position = 0;
            var arrived = ((System.Collections.IEnumerable)serializer.ReadObject(stream)).Cast<IObjectWithChangeTracker>().ToList();

            // States arrive as sent, and tracking is on in all of them, including the Added one
            // that was serialized with tracking off.
            Assert.Equal(new[] { ObjectState.Unchanged, ObjectState.Modified, ObjectState.Added, ObjectState.Unchanged }, arrived.Select(e => e.ChangeTracker.State));
            Assert.All(arrived, e => Assert.True(e.ChangeTracker.ChangeTrackingEnabled));
            Assert.Same(arrived[0], arrived[3]);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(Get(sent[i], entityCase.Keys[0]), Get(arrived[i], entityCase.Keys[0]));
                Assert.Equal(Get(sent[i], entityCase.Edited), Get(arrived[i], entityCase.Edited));
            }
            // The arrived Modified entity refuses a key change while the Added one accepts it, so
            // the key rule holds after deserialization.
            Assert.Throws<InvalidOperationException>(() => SetNew(arrived[1], entityCase.Keys[0]));
            SetNew(arrived[2], entityCase.Keys[0]);
        }
    }
}
