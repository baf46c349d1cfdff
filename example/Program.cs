/*
 * Builds the container from a connection string, adds two sample clients and lists them. It then
 * makes sure an ADMIN user exists, logs it in and prints its branch and warehouse. Building the
 * container creates the database, so the raw context below needs no setup.
 */
using Autofac;
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using Repository;
using Services;
using Services.SACLIEService;
using Services.SSUSRSService;
using System.Net;

// The connection string: the first argument, else DB_CONNECTION, else a file in the folder it runs in.
var connectionString = args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("DB_CONNECTION") ?? "Data Source=example.db";
var builder = new ContainerBuilder();
builder.RegisterModule(new ServicesModule(connectionString));
// Disposing the container at the end also disposes what it built.
using var container = builder.Build();

var clients = container.Resolve<ISACLIEService>();
foreach (var client in new[] { new SACLIEEntity { CodClie = "C001", Descrip = "Ana Perez", Saldo = 120 }, new SACLIEEntity { CodClie = "C002", Descrip = "Luis Gomez" } })
{
    // On a second run both adds fail because the codes exist, and the message is printed instead.
    var (added, message) = await clients.AddClientAsync(client);
    Console.WriteLine(added ? $"Added {client.CodClie}" : $"Not added {client.CodClie}: {message}");
}

// Empty filter, no balance restriction, first 10 rows; count is the number of all matches.
var (found, count, _, _) = await clients.GetAllClientsWithFilterAsync("", false, 0, 10);
Console.WriteLine($"{count} clients:");
foreach (var client in found)
{
    Console.WriteLine($"{client.CodClie} {client.Descrip} balance {client.Saldo}");
}

// Writes a user to the database, logs it in, and shows the branch that Workstation.cfg gives.
using (var db = new AppDbContext(container.Resolve<DbContextOptions<AppDbContext>>()))
{
    // Checking by key first lets the program run again without a duplicate-key error.
    if (db.Set<SSUSRSEntity>().Find("ADMIN") is null)
    {
        db.Add(new SSUSRSEntity { CodUsua = "ADMIN", Password = "admin", SData1 = new string('0', 76) + "1" });
        db.SaveChanges();
    }
}
var users = container.Resolve<ISSUSRSService>();
var (status, loginMessage) = await users.VerificationLogin(new NetworkCredential("ADMIN", "admin"));
// Any status other than 1 ends the program after printing the message.
if (status != 1)
{
    Console.WriteLine($"Login failed: {loginMessage}");
    return;
}
// The current-user getters below read the user this call sets.
await users.SetCurrentUser("ADMIN");
Console.WriteLine($"{users.GetCurrentUser()!.CodUsua} logged in at branch {users.GetCurrentUserBranchID()} {users.GetCurrentUserBranchName()}, warehouse {users.GetCurrentWorkstationWarehouse()}");
