using System;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using PribeZa;

// The host's part: activates the provider settings, opens the context from the connection string
// named FENLEREL_OperationEntities in App.config, makes the tables when the database file is new,
// adds the checkpoint given on the command line (HAWB_NO CHECKPOINT_CODE COMPANY_CODE
// STATION_CODE BATCH_NO REMARKS), and prints every OP_HAWB_TRANS row with its state.
DbConfiguration.SetConfiguration(new SQLiteDbConfiguration());

using (var context = new FENLEREL_OperationEntities())
{
    var storeConnection = ((EntityConnection)context.Connection).StoreConnection;
    if (!File.Exists(new SQLiteConnectionStringBuilder(storeConnection.ConnectionString).DataSource))
    {
        using (var script = new StreamReader(typeof(FENLEREL_OperationEntities).Assembly.GetManifestResourceStream("PribeZa.sql")))
        {
            context.ExecuteStoreCommand(script.ReadToEnd());
        }
    }
    if (args.Length > 0)
    {
        context.OP_HAWB_TRANS.AddObject(new OP_HAWB_TRANS
        {
            HAWB_NO = args[0],
            CHECKPOINT_CODE = args[1],
            COMPANY_CODE = args[2],
            STATION_CODE = args[3],
            BATCH_NO = args[4],
            REMARKS = args.Length > 5 ? args[5] : null
        });
        context.SaveChanges();
    }
}

using (var context = new FENLEREL_OperationEntities())
{
    foreach (var row in context.OP_HAWB_TRANS.ToList())
    {
        Console.WriteLine(string.Join(" ", row.HAWB_NO, row.CHECKPOINT_CODE, row.COMPANY_CODE, row.STATION_CODE, row.BATCH_NO, row.REMARKS, row.ChangeTracker.State));
    }
}
