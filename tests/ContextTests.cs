/*
 * Runs the generated context against a real database file: each test gets a new file, writes
 * through AddObject and SaveChanges, then opens fresh contexts to read what was stored. Separate
 * contexts make every read come from the database rather than from objects the writer already
 * holds. The tests cover each constructor, querying all 22 sets, the values and state of
 * self-tracking entities, and persisted edits and deletes.
 */
using System;
using System.Collections;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using PribeZa;
using Xunit;

namespace PribeZa.Tests
{
    [Trait("Category", TestDatabase.Category)]
    public class ContextTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts on its own database
        /// file, which Dispose deletes afterwards.
        /// </summary>
        private readonly string _file = TestDatabase.NewDatabase();
        private readonly string _connectionString;

        public ContextTests()
        {
            _connectionString = TestDatabase.ConnectionString(_file);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void Opens_from_the_hosts_config_a_connection_string_and_an_EntityConnection()
        {
            // The parameterless constructor takes its connection from the host's configuration, so
            // the tables are made in the configured file rather than in _file.
            TestDatabase.MakeTables(TestDatabase.ConfiguredFile);
            using (var context = new FENLEREL_OperationEntities())
            {
                context.EDI_BPI.AddObject(new EDI_BPI { EventGuid = Guid.NewGuid() });
                context.SaveChanges();
            }
            using (var context = new FENLEREL_OperationEntities(TestDatabase.ConnectionString(TestDatabase.ConfiguredFile)))
            {
                Assert.Single(context.EDI_BPI.ToList());
            }
            // An EntityConnection to the test's own new file sees no row, which shows the first
            // two contexts really used the configured file.
            using (var context = new FENLEREL_OperationEntities(new EntityConnection(_connectionString)))
            {
                Assert.Empty(context.EDI_BPI.ToList());
            }
        }

        [Fact]
        public void Reads_every_set_and_self_tracking_entities_arrive_Unchanged_with_their_values()
        {
            // The byte array includes both ends of the byte range so binary data is checked at its
            // edges; ShipmentId is left unset to check that a null comes back null.
            var pod = new EDI_XLOGICS_POD { EventPODGuid = Guid.NewGuid(), Data = new byte[] { 0, 1, 254, 255 }, ParcelId = 7, EventGuid = Guid.NewGuid() };
            // OP_HAWB_TRANS has a five-part key, so all five codes are set; a WEIGHT with three
            // decimal places checks that the decimal survives exactly.
            var checkpoint = new OP_HAWB_TRANS { HAWB_NO = "H1", CHECKPOINT_CODE = "C1", COMPANY_CODE = "CO", STATION_CODE = "S1", BATCH_NO = "B1",
                WEIGHT = 12.345m, QUANTITY = 3, INSERT_DATE = new DateTime(2024, 5, 6, 7, 8, 9) };
            var xlogics = new EDI_XLOGICS { EventGuid = Guid.NewGuid(), IdentCode = "X1", EventDateTime = new DateTime(2024, 1, 2, 3, 4, 5) };
            var yodel = new EDI_YODEL { EventGuid = Guid.NewGuid(), ParcelNo = "P1" };
            var ucexpress = new EDI_UCEXPRESS { EventGuid = Guid.NewGuid(), BillCode = "U1" };
            var detail = new EDI_AAE_DETAIL { EventGUID = Guid.NewGuid(), Location = "L1", GUID = Guid.NewGuid() };
            var scanType = new EDI_UCEXPRESS_SCANTYPE { EventGuid = Guid.NewGuid() };
            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                context.EDI_XLOGICS_POD.AddObject(pod);
                context.OP_HAWB_TRANS.AddObject(checkpoint);
                context.EDI_XLOGICS.AddObject(xlogics);
                context.EDI_YODEL.AddObject(yodel);
                context.EDI_UCEXPRESS.AddObject(ucexpress);
                context.EDI_AAE_DETAIL.AddObject(detail);
                context.EDI_UCEXPRESS_SCANTYPE.AddObject(scanType);
                context.SaveChanges();
            }

            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                // Reflection finds every ObjectSet<T> property on the context; 22 are the six
                // self-tracking sets plus the sixteen key-only ones.
                var sets = typeof(FENLEREL_OperationEntities).GetProperties().Where(p => p.PropertyType.Name == "ObjectSet`1").ToList();
                Assert.Equal(22, sets.Count);
                // Enumerating each set runs its query, so seven rows come back: one per object
                // added above, none from the other fifteen sets.
                var rows = sets.SelectMany(set => ((IEnumerable)set.GetValue(context)).Cast<object>()).ToList();
                Assert.Equal(7, rows.Count);
                // Only the self-tracking entities are checked here: after materialization they are
                // Unchanged with tracking off and no reference keys, while the key-only classes
                // have no tracker at all.
                foreach (var tracked in rows.OfType<IObjectWithChangeTracker>())
                {
                    Assert.Equal(ObjectState.Unchanged, tracked.ChangeTracker.State);
                    Assert.False(tracked.ChangeTracker.ChangeTrackingEnabled);
                    Assert.Empty(tracked.ChangeTracker.ReferenceKeyValues);
                }

                var readPod = context.EDI_XLOGICS_POD.Single();
                Assert.Equal(pod.Data, readPod.Data);
                Assert.Equal(pod.EventGuid, readPod.EventGuid);
                Assert.Equal(7, readPod.ParcelId);
                Assert.Null(readPod.ShipmentId);
                var readCheckpoint = context.OP_HAWB_TRANS.Single();
                Assert.Equal(new[] { "H1", "C1", "CO", "S1", "B1" }, new[] { readCheckpoint.HAWB_NO, readCheckpoint.CHECKPOINT_CODE, readCheckpoint.COMPANY_CODE, readCheckpoint.STATION_CODE, readCheckpoint.BATCH_NO });
                Assert.Equal(12.345m, readCheckpoint.WEIGHT);
                Assert.Equal(3, readCheckpoint.QUANTITY);
                Assert.Equal(checkpoint.INSERT_DATE, readCheckpoint.INSERT_DATE);
                Assert.Null(readCheckpoint.TRANS_DATETIME);
                Assert.Equal(xlogics.EventDateTime, context.EDI_XLOGICS.Single().EventDateTime);
                Assert.Equal("P1", context.EDI_YODEL.Single().ParcelNo);
                Assert.Equal("U1", context.EDI_UCEXPRESS.Single().BillCode);
                Assert.Equal(detail.GUID, context.EDI_AAE_DETAIL.Single().GUID);
                Assert.Equal(scanType.EventGuid, context.EDI_UCEXPRESS_SCANTYPE.Single().EventGuid);
            }

            // A read that the context does not track arrives Unchanged too.
            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                // NoTracking is set on the set before the query runs, so Single below materializes
                // the entity without attaching it to the context.
                context.OP_HAWB_TRANS.MergeOption = MergeOption.NoTracking;
                Assert.Equal(ObjectState.Unchanged, context.OP_HAWB_TRANS.Single().ChangeTracker.State);
            }
        }

        [Fact]
        public void Inserts_edits_and_deletes_through_SaveChanges()
        {
            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                context.OP_HAWB_TRANS.AddObject(new OP_HAWB_TRANS { HAWB_NO = "H1", CHECKPOINT_CODE = "C1", COMPANY_CODE = "CO", STATION_CODE = "S1", BATCH_NO = "B1", REMARKS = "first" });
                context.EDI_YODEL.AddObject(new EDI_YODEL { EventGuid = Guid.NewGuid(), ParcelNo = "P1" });
                context.SaveChanges();
            }
            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                // Assigning REMARKS on a tracked entity is picked up by SaveChanges as an update,
                // and DeleteObject marks the yodel row for removal in the same save.
                context.OP_HAWB_TRANS.Single().REMARKS = "edited";
                context.EDI_YODEL.DeleteObject(context.EDI_YODEL.Single());
                context.SaveChanges();
            }
            using (var context = new FENLEREL_OperationEntities(_connectionString))
            {
                // A third context reads the database afresh, so these checks see the saved update
                // and delete, not the second context's objects.
                Assert.Equal("edited", context.OP_HAWB_TRANS.Single().REMARKS);
                Assert.Empty(context.EDI_YODEL.ToList());
            }
        }
    }
}
